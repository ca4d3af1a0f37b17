/*
 * Shows a remote device's event logs in one list per log type, a page at a time, and exports them
 * to CSV. Every load goes through RequestEventLogFile or StartRequestLog, which raise OnRequestLog
 * with the site id, the type in m_eventLogType, the page number and the filter values; GetLogReady
 * must then be called once the reply is complete. Without log filtering, GetLogReady reads the
 * file at EVENT_LOG_PATH into the list chosen by m_eventLogType. With filtering, records arrive
 * one by one through RemoteLogDataReceived, which hands them to UpdateLogDataReceived on the UI
 * thread. m_isClosedLog and m_isWaitingForCloseLog let a new filtered request first stop one still
 * open, and m_isExportAllPage turns the next GetLogReady into a whole-log CSV export.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EventLogCtrl;
using LangTranslationLib;
using ProjectGlobal;
using static VV.SDKContainer;
using MelveTix;

#endregion

namespace VV {
    public partial class RemoteEventLogForm : Form {
        /// <summary>
        /// Every tab page the form can show, in designer order. RemoveAllTab takes ten of them out
        /// of TabControl. InsertTab finds pages here by comparing each page's Tag, converted with
        /// Convert.ToInt32, with the integer value of a TraceLogType, so a removed page can be put
        /// back.
        /// </summary>
        private readonly TabPage[] m_traceLogTabPage;
        /// <summary>
        /// Used for every date parse and file-name format in this class, so "dd/MM/yyyy HH:mm:ss"
        /// and "yyyyMMdd_HHmmss" behave the same whatever the user's regional settings are.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo =
            System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Page size used to turn the record count reported by EventLogReader into a page count.
        /// With 50, a count of 120 rounds up to (120 + 49) / 50 = 3 pages.
        /// </summary>
        private static int m_logPerPage = 50;
        /// <summary>
        /// 51 is one row for column titles plus one per record of a full page. It only sizes the
        /// initial m_exportCells.
        /// </summary>
        private static int MAX = m_logPerPage + 1;
        /// <summary>
        /// Number of pages of the current log. RequestEventLogFile resets it to one and the readers
        /// recompute it from the file. NumericalUpDownChange then copies it into
        /// numericUpDown.Maximum and into the "Page x/y" label.
        /// </summary>
        private int m_maxNumOfPage;
        /// <summary>
        /// Record limit sent with a request when log filtering is off. m_maxRecordPerPage takes
        /// either this value or the next one, depending on m_isSupportLogFilter.
        /// </summary>
        private static int MAX_RECORD_PER_PAGE = 50;
        /// <summary>
        /// Record limit sent with a request when log filtering is on. Both limits are 50, so
        /// switching mode does not change the page size the device is asked for.
        /// </summary>
        private static int MAX_RECORD_PER_PAGE_FOR_FILTER = 50;
        /// <summary>
        /// Page count assumed before a reply arrives. It is also used when a non-empty log still
        /// rounds down to zero pages.
        /// </summary>
        private const int ONE_PAGE = 1;
        /// <summary>
        /// Cell grid used by the single-page export. Row 0 holds the column titles, and row i holds
        /// the list item at index i - 1.
        /// </summary>
        private string[,] m_exportCells;
        /// <summary>
        /// Time of the row last clicked or double-clicked, parsed from its Date and Time cells. The
        /// playback handlers move it back 5 seconds before raising OnstartPlaybackBtnClickEvent.
        /// </summary>
        private DateTime m_startDateTime;
        /// <summary>
        /// Channel read from the third cell of the selected row, or -1 when that text is not an
        /// integer. Only the double-click path passes it on.
        /// </summary>
        private int m_channel = -1;

        /// <summary>
        /// RequestEventLogFile shows this after the translated title, as "&lt;title&gt; - &lt;site
        /// name&gt;".
        /// </summary>
        private string m_siteName = "";
        public string SiteName {
            get { return m_siteName; }
            set { m_siteName = value; }
        }

        /// <summary>
        /// File path passed with every request and opened by every reader in this class.
        /// GetLogReady, the four …ListViewClick methods and the export-all path all read their
        /// records from this one file. It is built from the shared documents folder, a fixed
        /// subfolder and EventLog.txt.
        /// </summary>
        public string EVENT_LOG_PATH = EnvironmentManager.GetCommonDocumentsPath() +
                                       Path.DirectorySeparatorChar + "sureSIGHTVV" +
                                       Path.DirectorySeparatorChar + "EventLog.txt";

        /// <summary>
        /// Raised to start playback at a given time on a channel. The Playback button always passes
        /// channel 0.
        /// </summary>
        public delegate void startPlaybackBtnClickEvent(object sender, string siteId, DateTime startDateTime, int channel);
        public event startPlaybackBtnClickEvent OnstartPlaybackBtnClickEvent;

        public delegate void closeBTNClickEvent(object sender);
        public event closeBTNClickEvent OncloseBTNClickEvent;

        /// <summary>
        /// Signature of a log request. Normal paging sends a page number and the current record
        /// limit. StopRequestLog sends page -1, limit -1 and minimum dates to end an open request.
        /// The export-all button sends a real page with a limit of -1.
        /// </summary>
        public delegate void RequestLog(object sender, string siteId, TraceLogType type,
            short page, string eventLogPath,
            DateTime filterStartDateTime, DateTime filterEndDateTime, int filterBitmask, string filterText, int maxRecordPerPage);

        /// <summary>
        /// Raised for every load, stop and export-all request. When nothing is subscribed, the
        /// request methods skip the call but still show the loading progress.
        /// </summary>
        public event RequestLog OnRequestLog;

        /// <summary>
        /// RemoteLogDataReceived uses this to post one record to UpdateLogDataReceived on the UI
        /// thread.
        /// </summary>
        public delegate void UpdateLogDataReceivedDelegate(TraceLogType traceLogType, string data);

        /// <summary>
        /// Log type of the tab on screen. GetListView, both fill paths and both export paths branch
        /// on it to pick the list view and the column order, so it must match the selected tab.
        /// TabControl_Selected and SetPreLoadEventLog keep it in step.
        /// </summary>
        public TraceLogType m_eventLogType = TraceLogType.ALARM;
        /// <summary>
        /// Type of the request sent last. StopRequestLog cancels with this value, so a stop still
        /// names the open request even after the user has switched to another tab.
        /// </summary>
        public TraceLogType m_lastEventLogType = TraceLogType.ALARM;

        /// <summary>
        /// Sets the defaults, builds the controls, then wires the filter control and the page
        /// selector. The tab array and the filter control can only be used once InitializeComponent
        /// has created the controls.
        /// </summary>
        public RemoteEventLogForm() {
            // m_exportCells starts as 51 × 51. export_BTN_Click replaces it with an array sized from the
            // list being exported.
            m_exportCells = new string[MAX, MAX];
            m_startDateTime = new DateTime();
            // The default filter covers 30 calendar days ending today: from midnight 29 days back
            // through 23:59:59 today.
            m_filterStartDT = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddDays(-29);
            m_filterEndDT = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            m_filterText = "";
            // Filtering is treated as off until SetSupportLogFilter is called, so the unfiltered
            // limit applies first.
            m_maxRecordPerPage = MAX_RECORD_PER_PAGE;
            m_siteId = "";
            // True means no filtered request is open. The first StartRequestLog therefore marks
            // one open without sending a stop first.
            m_isClosedLog = true;
            // The tab page fields are null until this call, so the tab array below must be built
            // after it.
            InitializeComponent();
            m_traceLogTabPage = new[]
                                    {
                                        alarm, motionDetection, videoLoss, diskFull, systemFailure,
                                        systemTamper, armDisarmInputTamper,
                                        securitySwitchTamper,
                                        powerFailure, connection, systemSettings,
                                        userOperation, hddAvailable, guardExpiredTabPage, systemRestart,
										tabPageNetworkLoss
                                    };
            // Pushes the default range into the filter control. Later requests read the range back
            // from the control, not from these fields.
            remoteEventLogFilterCtrl.SetDateTime(m_filterStartDT, m_filterEndDT);
            // Apply in the filter control re-runs the request with the control's current settings.
            remoteEventLogFilterCtrl.OnApplyBtnClickEvent += new RemoteEventLogFilterCtrl.ApplyBtnClickEvent(remoteEventLogFilterCtrl_OnApplyBtnClickEvent);
            // Add any constructor code after InitializeComponent call
            Text = LangTranslator.Translate(Text);
            // After the caption, every control's text is passed through LangTranslator.
            LangTranslator.TranslateAllControls(Controls);

            // Tells the filter control which log type it is filtering, so its options match the
            // first tab.
            remoteEventLogFilterCtrl.SetType(m_eventLogType);

            // Minimum is set before Value, so Value = Minimum is always in range; NumericUpDown
            // throws on an out-of-range Value. 10000 is only an upper bound until
            // NumericalUpDownChange sets the real page count.
            numericUpDown.Minimum = 1;
            numericUpDown.Value = numericUpDown.Minimum;
            numericUpDown.Maximum = 10000;
        }

        /// <summary>
        /// Ignores the event arguments and reads the values back from the filter control, then
        /// restarts at page 1. The record limit is picked again because m_isSupportLogFilter can
        /// change between requests.
        /// </summary>
        void remoteEventLogFilterCtrl_OnApplyBtnClickEvent(object sender, DateTime startDateTime, DateTime endDateTime, int filterBitwiseValue, string filterText)
        {
            m_filterStartDT = remoteEventLogFilterCtrl.GetStartDateTime();
            m_filterEndDT = remoteEventLogFilterCtrl.GetEndDateTime();
            m_filterBitmask = remoteEventLogFilterCtrl.GetFilterMask();
            m_filterText = remoteEventLogFilterCtrl.GetFilterText();
            m_maxRecordPerPage = m_isSupportLogFilter ? MAX_RECORD_PER_PAGE_FOR_FILTER : MAX_RECORD_PER_PAGE;
            
            numericUpDown.Minimum = 1;
            numericUpDown.Value = numericUpDown.Minimum;
            numericUpDown.Maximum = 10000;

            // The list is cleared first because filtered results are appended one record at a time
            // by UpdateLogDataReceived.
            ListView alarmList = GetListView();
            alarmList.Items.Clear();
            StartRequestLog("Apply button");
            ProgressBarLoading();
        }

        /// <summary>
        /// Entry point for one record, callable from any thread. BeginInvoke queues
        /// UpdateLogDataReceived on the UI thread and returns at once, so records are added in the
        /// order they were posted. It needs the form's window handle to exist.
        /// </summary>
        public void RemoteLogDataReceived(TraceLogType traceLogType, string data) {
            BeginInvoke(new UpdateLogDataReceivedDelegate(UpdateLogDataReceived),
                        new object[] {traceLogType, data});
        }

        /// <summary>
        /// Maps m_eventLogType to its list view and returns null for any type not listed. Callers
        /// use the result without a check, so m_eventLogType must be one of these sixteen types
        /// whenever a list is cleared or filled.
        /// </summary>
        private ListView GetListView() {
            ListView eventList = null;
            if (this.m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER)
                eventList = armDisarmInputTamperListView;
            else if (this.m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER)
                eventList = securitySwitchTamperListView;
            else if (this.m_eventLogType == TraceLogType.ALARM)
                eventList = alarmListView;
            else if (this.m_eventLogType == TraceLogType.MOTION_DETECTION)
                eventList = motionDetectionListView;
            else if (this.m_eventLogType == TraceLogType.VIDEO_LOSS)
                eventList = videoLossListView;
            else if (this.m_eventLogType == TraceLogType.DISK_FULL)
                eventList = diskFullListView;
            else if (this.m_eventLogType == TraceLogType.SYSTEM_FAILURE)
                eventList = systemFailureListView;
            else if (this.m_eventLogType == TraceLogType.SYSTEM_TAMPER)
                eventList = systemTamperListView;
            else if (this.m_eventLogType == TraceLogType.POWER_FAILURE)
                eventList = powerFailureListView;
            else if (this.m_eventLogType == TraceLogType.SYSRESTART)
                eventList = systemRestartListView;
            else if (this.m_eventLogType == TraceLogType.HDD_AVAILABLE)
                eventList = hddAvailableListView;
            else if (this.m_eventLogType == TraceLogType.CONNECTION)
                eventList = connectionListView;
            else if (this.m_eventLogType == TraceLogType.SYSTEM_SETTINGS)
                eventList = systemSettingsListView;
            else if (this.m_eventLogType == TraceLogType.USER_OPERATION)
                eventList = userOperationListView;
            else if (this.m_eventLogType == TraceLogType.GUARD_EXPIRED)
                eventList = quardExpiredListView;
			else if (this.m_eventLogType == TraceLogType.NETWORK_LOSS)
				eventList = nlListView;
            return eventList;
        }

        
        ///////////////////////////*****Translate Meta to String************/////////////////////////////
        
        private string meta_to_words(string meta_string) {
            // Turns a feature code into words. The code is read as pairs of a key character and a
            // value character. 26 characters is one pair for each of the 13 keys; anything shorter
            // returns "", which callers take to mean the text is not a feature code. The length
            // must be even, because on an odd length the last Substring reads past the end and
            // throws.
            if (meta_string.Length < 26) {
                return "";
            }
            string[] __gender = new string[3] { "", "Male", "Female"};
            string[] __age = new string[5] { "", "0-7", "7-18", "18-40", "41-60"};
            string[] __angel = new string[4] { "", "Front-facing", "Back-facing", "Side-facing"};
            string[] __hat = new string[3] { "", "Hat", "" };
            string[] __glasses = new string[3] { "", "Glasses", "" };
            string[] __backpack = new string[3] { "", "Backpack", "" };
            string[] __bag = new string[3] { "", "Bag", "" };
            string[] __sleeve = new string[3] { "", "Short Sleeves", "Long Sleeves"};
            string[] __shorts = new string[3] { "", "Shorts", "Trousers"};
            string[] __cTop = new string[12] { "", "Red", "Orange", "Yellow", "Green", "Blue", "Indigo", "Violet", "Black", "White", "Brown", "Grey"};
            string[] __cBottom = new string[12] { "", "Red", "Orange", "Yellow", "Green", "Blue", "Indigo", "Violet", "Black", "White", "Brown", "Grey"};
            string[] __muffler = new string[3] { "", "Mask", "" };
            string[] __skirt = new string[3] { "", "Skirt", "" };
            string return_string = "";

			// Each code string lists the accepted value characters, and a value's position in it
			// is the index into the word table above. Position 0 is '-', which maps to "" and adds
			// nothing. The pair "fM" finds 'M' at index 1 of "-MF" and adds "Male". The pair "hN"
			// finds 'N' at index 2 of "-YN" and adds the empty third entry of the hat table.
			string strGender = "-MF";
			string strAge ="-0146";
			string strAngle = "-FBS";
			string strHat ="-YN";
			string strGlasses ="-YN";
			string strBackpack ="-YN";
			string strBag ="-YN";
			string strSleeve ="-SL";
			string strShorts ="-SL";
			string strcTop = "-ROYGBIVKWNE";
			string strcBottom = "-ROYGBIVKWNE";
			string strMuffler = "-YN";
			string strSkirt ="-YN";	
			
			// Steps two characters at a time. An unknown key is skipped. A value character missing
			// from its code string gives IndexOf -1, so that pair also adds nothing.
			for (Int32 i = 0; i < meta_string.Length; i += 2) {
                string meta = meta_string.Substring(i, 1);
                string value = meta_string.Substring(i + 1, 1);
                Int32 index = 0;

                if (meta == "f") {
                    index = strGender.IndexOf(value);
                    if (index >= 0) {
                        return_string = return_string + LangTranslator.Translate(__gender[index]);
                    }
                } else if (meta == "a") {
                    index = strAge.IndexOf(value);
                    if (index >= 0) {
                        return_string = return_string + LangTranslator.Translate(__age[index]);
                    }
                } else if (meta == "d") {
                    index = strAngle.IndexOf(value);
                    if (index >= 0) {
                        return_string = return_string + LangTranslator.Translate(__angel[index]);
                    }
                } else if (meta == "h") {
                    index = strHat.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__hat[index]);
                    }
                } else if (meta == "g") {
                    index = strGlasses.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__glasses[index]);
                    }
                } else if (meta == "b") {
                    index = strBackpack.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__backpack[index]);
                    }
                } else if (meta == "s") {
                    index = strBag.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__bag[index]);
                    }
                } else if (meta == "c") {
                    index = strSleeve.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__sleeve[index]);
                    }
                } else if (meta == "t") {
                    index = strShorts.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__shorts[index]);
                    }
                } else if (meta == "u") {
                    index = strcTop.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__cTop[index]);
                    }
                } else if (meta == "n") {
                    index = strcBottom.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__cBottom[index]);
                    }
                } else if (meta == "m") {
                    index = strMuffler.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__muffler[index]);
                    }
                } else if (meta == "k") {
                    index = strSkirt.IndexOf(value);
                    if (index >= 0) {
						return_string = return_string + LangTranslator.Translate(__skirt[index]);
                    }
                }

                // Adds one space after each word, but only when the text does not already end in
                // one. Pairs that add nothing therefore leave no double spaces.
                if (return_string.Length > 0 && return_string.Substring(return_string.Length - 1, 1) != " ") {
                    return_string = return_string + " ";
                }
            }
            // The raw code is kept at the end as "[Ref:...]". If no pair adds a word, the result
            // is just "[Ref:<code>]".
            return_string = return_string + "[Ref:" + meta_string + "]";
            return return_string;
        }
        
        /// <summary>
        /// False from the moment StartRequestLog opens a filtered request until GetLogReady reports
        /// that request finished.
        /// </summary>
        private bool m_isClosedLog;
        /// <summary>
        /// Set when StartRequestLog had to stop an open request before sending a new one. Until
        /// GetLogReady clears it, UpdateLogDataReceived drops every record it receives.
        /// </summary>
        private bool m_isWaitingForCloseLog;
        /// <summary>
        /// Adds one record to the list of the current tab; it runs on the UI thread through
        /// RemoteLogDataReceived. Each branch's cell order must match that tab's designer columns
        /// and the order the export-all path writes.
        /// </summary>
        public void UpdateLogDataReceived(TraceLogType traceLogType, string data)
        {
            if (m_isWaitingForCloseLog)
            {
                AsyncLogWriter.logMessage(this, "UpdateLogDataReceived, skipped, m_isWaitingForCloseLog=" + m_isWaitingForCloseLog);
                return;
            }
            
            EventLogCtrl.EventLogReader.EventLog data_log = new EventLogCtrl.EventLogReader.EventLog();
            EventLogCtrl.EventLogReader UpdateReader = new EventLogCtrl.EventLogReader();

            // Records that do not parse are dropped. So is every record during an export-all
            // request, whose rows GetLogReady writes from the file instead.
            if (!UpdateReader.ConvertDataToLog(ref data_log, data) ||
                m_isExportAllPage)
            {
                return;
            }
            ListView eventList = GetListView();
            // A record without a date is not shown.
            if (data_log.date != null)
            {
                // The tamper, power failure, guard expired and network loss branches all fill
                // Date, Time, Status and Action from date, time, state and action.
                if (m_eventLogType == TraceLogType.SYSTEM_TAMPER)
                {
                    #region SYSTEM_TAMPER
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER)
                {
                    #region SECURITY_SWITCH_TAMPER
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER)
                {
                    #region ARM_DISARM_INPUT_TAMPER
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.POWER_FAILURE)
                {
                    #region POWER_FAILURE
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.DISK_FULL)
                {
                    #region DISK_FULL
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    // The Disk Full tab shows the record's channel text in its Disk Status column.
                    item.SubItems.Add(data_log.channel);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.HDD_AVAILABLE)
                {
                    #region HDD_AVAILABLE
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    // The extended HDD format joins channel and state into the single Component
                    // Failure cell, so the row still has four cells.
                    if (!m_isSupportExtendedHDDAvailableLog)
                    {
                        item.SubItems.Add(data_log.state);
                        item.SubItems.Add(data_log.action);
                    }
                    else {
                        item.SubItems.Add(data_log.channel + " " + data_log.state);
                        item.SubItems.Add(data_log.action);
                    }
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.GUARD_EXPIRED)
                {
                    #region GUARD_EXPIRED
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.action);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.SYSRESTART)
                {
                    #region SYSTEM_RESTART
                    // System Restart has only three columns, so no action cell is added.
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.state);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
				else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
				{
					#region NETWORK_LOSS
					ListViewItem item = new ListViewItem(data_log.date);
					item.SubItems.Add(data_log.time);
					item.SubItems.Add(data_log.state);
					item.SubItems.Add(data_log.action);
					eventList.Items.Add(item);
					#endregion
					return;
				}
                else if (m_eventLogType == TraceLogType.CONNECTION)
                {
                    #region CONNECTION
                    // The action field fills the Type column and state fills Status. This matches
                    // the designer order Date, Time, Access Media, Type, IP, Status, Username.
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.media);
                    item.SubItems.Add(data_log.action);
                    item.SubItems.Add(data_log.ip);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.user_name);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.SYSTEM_SETTINGS)
                {
                    #region SYSTEM_SETTINGS
                    // Settings rows put state under Updated Settings, active_channel under
                    // Sensors/Motion and action under State.
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.media);
                    item.SubItems.Add(data_log.ip);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.active_channel);
                    item.SubItems.Add(data_log.action);
                    item.SubItems.Add(data_log.user_name);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else if (m_eventLogType == TraceLogType.USER_OPERATION)
                {
                    #region USER_OPERATION
                    // User operation rows put state under Activity.
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.media);
                    item.SubItems.Add(data_log.ip);
                    item.SubItems.Add(data_log.state);
                    item.SubItems.Add(data_log.user_name);
                    eventList.Items.Add(item);
                    #endregion
                    return;
                }
                else
                {
                    #region OTHER EVENT LOG TYPE
                    // Alarm, video loss, system failure and motion records start with date, time
                    // and channel. For an alarm, the channel fills the Alarm column and state
                    // fills Event.
                    ListViewItem item = new ListViewItem(data_log.date);
                    item.SubItems.Add(data_log.time);
                    item.SubItems.Add(data_log.channel);
                    if (m_eventLogType == TraceLogType.MOTION_DETECTION)
                    {
                        string str_new = "";
                        // Motion state holds ';'-separated parts. Text containing "LPR " is a
                        // license-plate or feature record spread over the State, In List, License
                        // Plate and Alias columns. Any other text fills State and leaves those
                        // three columns empty, so every motion row has nine cells.
                        string[] item_states = data_log.state.Split(';');

                        if (data_log.state.Contains("LPR "))
                        {
                            string meta_string = "";
                            // The second part is tried as a feature code. A non-empty result means
                            // the record describes features rather than a plate.
                            meta_string = item_states.Length > 1 ? meta_to_words(item_states[1]) : "";

                            // Marks that plate records were loaded. The column-width handler then
                            // lets the user resize the In List, License Plate and Alias columns.
                            m_hasLPR = true;
                            if (item_states.Length > 0)
                            {
                                // Split always returns at least one part. State gets the
                                // translated first part, or the word "Features" when the second
                                // part decoded.
                                if (meta_string == "")
                                {
                                    item.SubItems.Add(LangTranslator.Translate(item_states[0]));
                                }
                                else
                                {
                                    item.SubItems.Add(LangTranslator.Translate("Features"));
                                }
                            }

                            // With two parts, In List and Alias stay empty and the plate, or the
                            // decoded feature words, goes under License Plate. For "LPR A;ABC123"
                            // the row reads the translated "LPR A", then "", "ABC123", "".
                            if (item_states.Length == 2)
                            {
                                item.SubItems.Add("");
                                if (meta_string == "")
                                {
                                    item.SubItems.Add(item_states[1]);
                                }
                                else
                                {
                                    item.SubItems.Add(meta_string);
                                }
                                item.SubItems.Add("");
                            }
                            else
                            {
                                // Three or more parts map in order to In List, License Plate and
                                // Alias, with "" for any missing part. "LPR A;Yes;ABC123" gives
                                // "Yes", "ABC123", "". A single part gives three empty cells. In
                                // this branch the second part is shown as it is, even if it
                                // decoded as features.
                                if (item_states.Length > 2)
                                {
                                    if (item_states[1].Length == 0)
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(item_states[1]);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }

                                if (item_states.Length >= 3)
                                {
                                    if (item_states[2].Length == 0)
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(item_states[2]);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }

                                if (item_states.Length >= 4)
                                {
                                    if (item_states[3].Length == 0)
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(item_states[3]);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }
                            }

                        }
                        else
                        {
                            // Every part is translated, and the parts are joined with single
                            // spaces. For "Motion;Area", State holds the two translated words with
                            // one space between them.
                            for (int j = 0; j < item_states.Length; j++)
                            {
                                str_new = str_new + LangTranslator.Translate(item_states[j]) + " ";
                            }

                            // Removes the space the loop left after the last part.
                            if (str_new.EndsWith(" "))
                            {
                                str_new = str_new.Substring(0, str_new.Length - 1);
                            }
                            item.SubItems.Add(str_new);
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                        }
                    }
                    else
                    {
                        item.SubItems.Add(data_log.state);
                    }
                    // Action follows the type-specific cells. For motion it lands in the eighth
                    // column, and vaInfoNum fills the ninth, Area/Line.
                    item.SubItems.Add(data_log.action);
                    if (m_eventLogType == TraceLogType.MOTION_DETECTION)
                    {
                        item.SubItems.Add(data_log.vaInfoNum);
                    }
                    eventList.Items.Add(item);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Called once a request has completed. Filtered requests only need their controls
        /// released, since their records were added as they arrived. Unfiltered requests are read
        /// from EVENT_LOG_PATH into the current list. An export-all request writes the file to CSV
        /// instead.
        /// </summary>
        public void GetLogReady() {
            if (!m_isExportAllPage) 
            {
                if (m_isSupportLogFilter)
                {
                    AsyncLogWriter.logMessage(this, "GetLogReady, m_isWaitingForCloseLog=" + m_isWaitingForCloseLog);
                    // Clearing the wait flag lets UpdateLogDataReceived show records again.
                    // Marking the log closed means the next StartRequestLog will not send a stop
                    // first.
                    m_isWaitingForCloseLog = false;
                    m_isClosedLog = true;
                    AsyncLogWriter.logMessage(this, "GetLogReady, DisableGUIForLogFilter(false)");
                    DisableGUIForLogFilter(false);
                    // Ends the filter control's progress indicator that StartRequestLog started.
                    remoteEventLogFilterCtrl.SetStartProgress(false);
                    return;
                }
                // Connection, system settings and user operation have their own readers because
                // their columns differ; every other tab goes through EventListViewClick.
                if (m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER) {
                    EventListViewClick(armDisarmInputTamperListView);
                }
                else if (m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER) {
                    EventListViewClick(securitySwitchTamperListView);
                }
                else if (m_eventLogType == TraceLogType.ALARM) {
                    EventListViewClick(alarmListView);
                }
                else if (m_eventLogType == TraceLogType.MOTION_DETECTION) {
                    EventListViewClick(motionDetectionListView);
                }
                else if (m_eventLogType == TraceLogType.VIDEO_LOSS) {
                    EventListViewClick(videoLossListView);
                }
                else if (m_eventLogType == TraceLogType.DISK_FULL) {
                    EventListViewClick(diskFullListView);
                }
                else if (m_eventLogType == TraceLogType.SYSTEM_FAILURE) {
                    EventListViewClick(systemFailureListView);
                }
                else if (m_eventLogType == TraceLogType.SYSTEM_TAMPER) {
                    EventListViewClick(systemTamperListView);
                }
                else if (m_eventLogType == TraceLogType.POWER_FAILURE) {
                    EventListViewClick(powerFailureListView);
                }
                else if (m_eventLogType == TraceLogType.SYSRESTART) {
                    EventListViewClick(systemRestartListView);
                }
                else if (m_eventLogType == TraceLogType.HDD_AVAILABLE) {
                    EventListViewClick(hddAvailableListView);
                }
                else if (m_eventLogType == TraceLogType.CONNECTION) {
                    ConnectionListViewClick(connectionListView);
                }
                else if (m_eventLogType == TraceLogType.SYSTEM_SETTINGS) {
                    SettingsListViewClick(systemSettingsListView);
                }
                else if (m_eventLogType == TraceLogType.USER_OPERATION) {
                    UserOperationListViewClick(userOperationListView);
                }
                else if (m_eventLogType == TraceLogType.GUARD_EXPIRED) {
                    EventListViewClick(quardExpiredListView);
                }
                else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
                {
                    EventListViewClick(nlListView);
                }
                
                // Re-enables everything with force, then fits the page controls to the new page
                // count. Playback stays off until ListView_Click parses a row's date and time.
                DisableGUI(true, true);
                NumericalUpDownChange();
                ProgressBarFinish();
                startPlaybackBtn.Enabled = false;
            }
            else {
                /* Export All pages */
                try
                {
                    // Export-all branch. header names the CSV file and its title line.
                    string header;
                    // Starts as an empty ListView, so a type not listed below still gives a title
                    // row, one with no titles.
                    ListView lv = new ListView();

                    #region All Pages
                    if (this.m_eventLogType == TraceLogType.ALARM) {
                        lv = alarmListView;
                        header = "Alarm";
                    }
                    else if (this.m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER) {
                        lv = armDisarmInputTamperListView;
                        header = "Arm Disarm Tamper";
                    }
                    else if (m_eventLogType == TraceLogType.CONNECTION) {
                        lv = connectionListView;
                        header = "Connection";
                    }
                    else if (this.m_eventLogType == TraceLogType.DISK_FULL) {
                        lv = diskFullListView;
                        header = "Disk Full";
                    }
                    else if (this.m_eventLogType == TraceLogType.HDD_AVAILABLE) {
                        lv = hddAvailableListView;
                        header = "Disk Fault";
                    }
                    else if (this.m_eventLogType == TraceLogType.MOTION_DETECTION) {
                        lv = motionDetectionListView;
                        header = "Motion Detection";
                    }
                    else if (this.m_eventLogType == TraceLogType.POWER_FAILURE) {
                        lv = powerFailureListView;
                        header = "Power Failure";
                    }
                    else if (this.m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER) {
                        lv = securitySwitchTamperListView;
                        header = "Security Switch Tamper";
                    }
                    else if (this.m_eventLogType == TraceLogType.SYSTEM_FAILURE) {
                        lv = systemFailureListView;
                        header = "System Failure";
                    }
                    else if (this.m_eventLogType == TraceLogType.SYSTEM_SETTINGS) {
                        lv = systemSettingsListView;
                        header = "System Setting";
                    }
                    else if (this.m_eventLogType == TraceLogType.SYSTEM_TAMPER) {
                        lv = systemTamperListView;
                        header = "SystemTamper";
                    }
                    else if (this.m_eventLogType == TraceLogType.USER_OPERATION) {
                        lv = userOperationListView;
                        header = "User Operarion";
                    }
                    else if (this.m_eventLogType == TraceLogType.VIDEO_LOSS) {
                        lv = videoLossListView;
                        header = "Video Loss";
                    }
                    else if (m_eventLogType == TraceLogType.GUARD_EXPIRED) {
                        lv = quardExpiredListView;
                        header = "Guard expired";
                    }
                    else if (m_eventLogType == TraceLogType.SYSRESTART) {
                        lv = systemRestartListView;
                        header = "System Restart";
                    }
                    else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
                    {
                        lv = nlListView;
                        header = "Network Loss";
                    }
                    else {
                        header = "";
                    }
                    #endregion

                    // CSV lines in file order: column titles first, then one line per record.
                    // Every cell, the last one included, is followed by a comma. Values are
                    // written unquoted, so a comma inside a value becomes a cell boundary.
                    List<string> rows = new List<string>();
                    string delimiter = ",";
                    string first = "", last = "";
                    string headerTitleString = "";

                    // Titles come from the list's own columns, so the CSV header matches the tab
                    // on screen.
                    for (Int16 c = 0; c < lv.Columns.Count; c++)
                    { 
                        headerTitleString = headerTitleString + lv.Columns[c].Text + delimiter;
                    }
                    rows.Add(headerTitleString);

                    EventLogCtrl.EventLogReader eventLogReader = new EventLogCtrl.EventLogReader();
                    // Reads the same file that an unfiltered page is read from.
                    eventLogReader.OpenEventLog(this.EVENT_LOG_PATH);

                    try
                    {
                        // Read and write all the event logs to csv
                        eventLogReader.GetMaxNumOfEventLog();
                        int numOfEventLog = eventLogReader.GetNumOfEventLog();

                        EventLogCtrl.EventLogReader.EventLog eventLog = new EventLogCtrl.EventLogReader.EventLog();
                        // Equals one, for the title row, and marks when the first record is being
                        // added.
                        int startRowNum = rows.Count;

                        for (int j = 0; j < numOfEventLog; j++) 
                        {
                            // Records that fail to read or have no date are skipped and leave no
                            // line.
                            bool isRead = eventLogReader.ReadEventLog(ref eventLog);
                            if (!isRead || eventLog.date == null) {
                                continue;
                            }
                            string content = "";

                            if (m_eventLogType == TraceLogType.SYSTEM_TAMPER)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.POWER_FAILURE)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.DISK_FULL)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.channel + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.HDD_AVAILABLE)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                if (!m_isSupportExtendedHDDAvailableLog)
                                {
                                    content = content + eventLog.state + delimiter;
                                    content = content + eventLog.action + delimiter;
                                }
                                else {
                                    content = content + eventLog.channel + " " + eventLog.state + delimiter;
                                    content = content + eventLog.action + delimiter;
                                }
                            }
                            else if (m_eventLogType == TraceLogType.GUARD_EXPIRED)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.SYSRESTART)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.action + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.CONNECTION)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.media + delimiter;
                                content = content + eventLog.action + delimiter;
                                content = content + eventLog.ip + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.user_name + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.SYSTEM_SETTINGS)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.media + delimiter;
                                content = content + eventLog.ip + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.active_channel + delimiter;
                                content = content + eventLog.action + delimiter;
                                content = content + eventLog.user_name + delimiter;
                            }
                            else if (m_eventLogType == TraceLogType.USER_OPERATION)
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.media + delimiter;
                                content = content + eventLog.ip + delimiter;
                                content = content + eventLog.state + delimiter;
                                content = content + eventLog.user_name + delimiter;
                            }
                            else
                            {
                                content = content + eventLog.date + delimiter;
                                content = content + eventLog.time + delimiter;
                                content = content + eventLog.channel + delimiter;

                                if (m_eventLogType == TraceLogType.MOTION_DETECTION)
                                {
                                    string[] item_states = eventLog.state.Split(';');

                                    if (eventLog.state.Contains("LPR "))
                                    {
                                        if (item_states.Length > 0)
                                        {
                                            content = content + item_states[0] + delimiter;
                                        }
                                        
                                        // With two parts: an empty In List cell, the raw second
                                        // part as License Plate, then an empty Alias cell.
                                        if (item_states.Length == 2)
                                        {
                                            content += delimiter;
                                            content = content + item_states[1] + delimiter;
                                            content += delimiter;
                                        }
                                        else
                                        {
                                            if (item_states.Length > 2)
                                            {
                                                if (item_states[1].Length == 0)
                                                {
                                                    content += delimiter;
                                                }
                                                else
                                                {
                                                    content = content + item_states[1] + delimiter;
                                                }
                                            }
                                            else
                                            {
                                                content += delimiter;
                                            }

                                            if (item_states.Length >= 3)
                                            {
                                                if (item_states[2].Length == 0)
                                                {
                                                    content += delimiter;
                                                }
                                                else
                                                {
                                                    content = content + item_states[2] + delimiter;
                                                }
                                            }
                                            else
                                            {
                                                content += delimiter;
                                            }

                                            if (item_states.Length >= 4)
                                            {
                                                if (item_states[3].Length == 0)
                                                {
                                                    content += delimiter;
                                                }
                                                else
                                                {
                                                    content = content + item_states[3] + delimiter;
                                                }
                                            }
                                            else
                                            {
                                                content += delimiter;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Non-plate motion state is written whole, with its ';'
                                        // separators kept, followed by three empty cells.
                                        content = content + eventLog.state + delimiter;
                                        content += delimiter;
                                        content += delimiter;
                                        content += delimiter;
                                    }

                                }
                                else
                                {
                                    content = content + eventLog.state + delimiter;
                                }
                                content = content + eventLog.action + delimiter;

                                if (m_eventLogType == TraceLogType.MOTION_DETECTION)
                                {
                                    content = content + eventLog.vaInfoNum + delimiter;
                                }
                            }
                            // The first record read sets last, and every record overwrites first.
                            // The From/To line therefore runs from the final record read to the
                            // first one: records A, B, C give "From C To A", each written as time,
                            // a space, then date.
                            if (rows.Count == startRowNum)
                            {
                                last = eventLog.time + " " + eventLog.date;
                            }

                            first = eventLog.time + " " + eventLog.date;
                            rows.Add(content);
                        }
                    }
                    finally
                    {
                        eventLogReader.CloseReader();
                    }

                    if (rows.Count == 0)
                    {
                        MessageBox.Show(header + LangTranslator.Translate(" Event Log is Empty!"));
                        return;
                    }

                    // The suggested name joins the header, "EventLog_" and the filter range. For
                    // Alarm it is "AlarmEventLog_<start>_to_<end>.csv", with each bound written as
                    // yyyyMMdd_HHmmss.
                    saveFileDialog.FileName = header + "EventLog_" + m_filterStartDT.ToString("yyyyMMdd_HHmmss", m_cultureInfo) + "_to_" + m_filterEndDT.ToString("yyyyMMdd_HHmmss", m_cultureInfo) + ".csv";
                    DialogResult result = saveFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        string fileNameString = saveFileDialog.FileName;
                        // Overwrites any existing file. Encoding.UTF8 makes StreamWriter write a
                        // byte order mark first.
                        StreamWriter exportWriter = new StreamWriter(fileNameString, false, Encoding.UTF8);

                        try
                        {
                            // The file holds a title line such as "Alarm Event Log", then the
                            // From/To line, then the collected rows.
                            header += " Event Log";
                            exportWriter.WriteLine(header);
                            header = "";
                            header += "From ";
                            header += first;
                            header += " To ";
                            header += last;
                            exportWriter.WriteLine(header);
                            for (int i = 0; i < rows.Count; i++)
                            {
                                exportWriter.WriteLine(rows[i]);
                            }

                        }
                        finally
                        {
                            exportWriter.Close();
                        }

                        // Shown only after the file has been written and closed.
                        AutoHideMessageBox msgBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Remote Event Log"), LangTranslator.Translate("Export successfully!") + "\n" + LangTranslator.Translate("The file is saved at:") + fileNameString, 8, false);
                        msgBox.Show();
                    }
                }
                finally
                {
                    // Runs on success, on a cancelled save and on an error. The flag therefore
                    // never stays set, and the next GetLogReady loads pages normally again.
                    m_isExportAllPage = false;
                    DisableGUI(true, true);
                    ProgressBarFinish();
                }
            }
        }

        //Setting the kind of eventlog to get from host
        public void SetPreLoadEventLog(TraceLogType eventType) {
            // Stays -1 unless a tab with this type's Tag exists and is not already the selected
            // one.
            int tabIndex = -1;
            for (int i = 0; i < TabControl.TabCount; i++) {
                if ((Convert.ToInt32(TabControl.TabPages[i].Tag) == (int)eventType) &&
                    TabControl.SelectedIndex != i) {
                    tabIndex = i;
                    break;
                }
            }

            // The type and page are set before any request, because every request path reads them.
            m_eventLogType = eventType;
            remoteEventLogFilterCtrl.SetType(m_eventLogType);
            numericUpDown.Value = numericUpDown.Minimum;

            // 1. event log window has not been opened before (this.init == false) - or - 
            // 2. the specified log is not in the tabControl - or - 
            // 3. the tab which related to eventType is selected  
            // then request for event log
            if (tabIndex == -1 || !m_init) {
                if (!m_init) {
                    // Only the first call selects the found tab and records that the window has
                    // been set up.
                    TabControl.SelectedIndex = tabIndex;
                    m_init = true;
                }
                // Disabling without force leaves the controls enabled in filter mode; DisableGUI
                // handles that case.
                DisableGUI(false, false);
                RequestEventLogFile("SetPreLoadEventLog");
            }
            // the tab which related to eventType is not selected, so TabSelectedChangedEvent
            // will be raised which in turn calls RequestEventLogFile   
            else {
                TabControl.SelectedIndex = tabIndex;
            }
        }
        /// <summary>
        /// Starts loading page numericUpDown.Value of the current type. The remark is only written
        /// to the log.
        /// </summary>
        public void RequestEventLogFile(string remark) 
        {
            // Assumes one page until the reader that handles the reply computes the real count.
            m_maxNumOfPage = ONE_PAGE;
            m_maxRecordPerPage = m_isSupportLogFilter ? MAX_RECORD_PER_PAGE_FOR_FILTER : MAX_RECORD_PER_PAGE;
            // Filter values are always read back from the filter control, even when the control is
            // hidden because filtering is off.
            m_filterStartDT = remoteEventLogFilterCtrl.GetStartDateTime();
            m_filterEndDT = remoteEventLogFilterCtrl.GetEndDateTime();
            m_filterBitmask = remoteEventLogFilterCtrl.GetFilterMask();
            m_filterText = remoteEventLogFilterCtrl.GetFilterText();
            

            // 清除這個log event的items要分開處理
            ListView alarmList = GetListView();
            
            alarmList.Items.Clear();

            StartRequestLog(remark);
            
            // The title is rebuilt on every request, so a changed SiteName appears.
            this.Text = LangTranslator.Translate("Remote event log") + " - " + SiteName;
            ProgressBarLoading();
        }

        //根據eventType的值分別對各種日誌進行處理
        public void EventListViewClick(ListView eventListView) {
            // Reads every record in EVENT_LOG_PATH into the given list for tabs without a
            // dedicated reader, then derives the page count. The reader is closed in finally even
            // if filling the list throws.
            int itemCount = 0;
            int numOfEventLog = 0;
            
            EventLogCtrl.EventLogReader eventLogReader = new EventLogCtrl.EventLogReader();
            eventLogReader.OpenEventLog(EVENT_LOG_PATH);

            try
            {
                // The page count rounds up: 120 records give (120 + 49) / 50 = 3, 50 give 1 and 0
                // give 0.
                int max_num = eventLogReader.GetMaxNumOfEventLog();
                numOfEventLog = eventLogReader.GetNumOfEventLog();
                m_maxNumOfPage = (max_num + m_logPerPage - 1) / m_logPerPage;
                if (m_maxNumOfPage == 0 && max_num != 0)
                    m_maxNumOfPage = ONE_PAGE;

                // Reset before reading, so a page with no plate records hides the In List, License
                // Plate and Alias columns again.
                m_hasLPR = false;
                eventListView.Items.Clear();
                // BeginUpdate stops repainting until EndUpdate, so a page of rows is drawn once.
                eventListView.BeginUpdate();
                EventLogReader.EventLog eventLog = new EventLogReader.EventLog();

                // itemCount counts every successful read, including records with no date that are
                // not shown.
                for (int j = 0; j < numOfEventLog; j++) {
                    bool result = eventLogReader.ReadEventLog(ref eventLog);
                    if (!result) {
                        continue;
                    }

                    itemCount++;

                    if (eventLog.date != null) {
                        if (m_eventLogType == TraceLogType.SYSTEM_TAMPER) {
                            #region SYSTEM_TAMPER
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER) {
                            #region SECURITY_SWITCH_TAMPER
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER) {
                            #region ARM_DISARM_INPUT_TAMPER
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.POWER_FAILURE) {
                            #region POWER_FAILURE
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.DISK_FULL) {
                            #region DISK_FULL
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.channel);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.HDD_AVAILABLE) {
                            #region HDD_AVAILABLE
                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            if (!m_isSupportExtendedHDDAvailableLog) {
                                item.SubItems.Add(eventLog.state);
                                item.SubItems.Add(eventLog.action);
                            }
                            else {
                                item.SubItems.Add(eventLog.channel + " " + eventLog.state);
                                item.SubItems.Add(eventLog.action);
                            }
                            eventListView.Items.Add(item);
                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.GUARD_EXPIRED) {
                            #region GUARD_EXPIRED

                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);

                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.SYSRESTART) {
                            #region SYSTEM_RESTART

                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            eventListView.Items.Add(item);

                            #endregion
                        }
                        else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
                        {
                            #region NETWORK_LOSS

                            ListViewItem item = new ListViewItem(eventLog.date);
                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.state);
                            item.SubItems.Add(eventLog.action);
                            eventListView.Items.Add(item);

                            #endregion
                        }
                        else {
                            #region Other
                            ListViewItem item = new ListViewItem(eventLog.date);

                            item.SubItems.Add(eventLog.time);
                            item.SubItems.Add(eventLog.channel);

                            if (m_eventLogType == TraceLogType.MOTION_DETECTION) {
                                string str_new = "";
                                string[] item_states = eventLog.state.Split(';');
                                
                                // Unlike the live path, the plate cells get the raw parts, with no
                                // translation and no feature decoding.
                                if (eventLog.state.Contains("LPR ")) {
                                    m_hasLPR = true;
                                    if (item_states.Length > 0) {
                                        item.SubItems.Add(item_states[0]);
                                    }

                                    if (item_states.Length == 2) {
                                        item.SubItems.Add("");
                                        item.SubItems.Add(item_states[1]);
                                        item.SubItems.Add("");
                                    }
                                    else {
                                        if (item_states.Length > 2) {
                                            if (item_states[1].Length == 0) {
                                                item.SubItems.Add("");
                                            }
                                            else {
                                                item.SubItems.Add(item_states[1]);
                                            }
                                        }
                                        else {
                                            item.SubItems.Add("");
                                        }

                                        if (item_states.Length >= 3) {
                                            if (item_states[2].Length == 0) {
                                                item.SubItems.Add("");
                                            }
                                            else {
                                                item.SubItems.Add(item_states[2]);
                                            }
                                        }
                                        else {
                                            item.SubItems.Add("");
                                        }

                                        if (item_states.Length >= 4) {
                                            if (item_states[3].Length == 0) {
                                                item.SubItems.Add("");
                                            }
                                            else {
                                                item.SubItems.Add(item_states[3]);
                                            }
                                        }
                                        else {
                                            item.SubItems.Add("");
                                        }
                                    }

                                }
                                else {
                                    for (int k = 0; k < item_states.Length; k++) {
                                        str_new = str_new + item_states[k] + " ";
                                    }

                                    if (str_new.EndsWith(" ")) {
                                        str_new = str_new.Substring(0, str_new.Length - 1);
                                    }
                                    item.SubItems.Add(str_new);
                                    item.SubItems.Add("");
                                    item.SubItems.Add("");
                                    item.SubItems.Add("");
                                }

                            }
                            else {
                                item.SubItems.Add(eventLog.state);
                            }

                            item.SubItems.Add(eventLog.action);

                            if (m_eventLogType == TraceLogType.MOTION_DETECTION) {
                                item.SubItems.Add(eventLog.vaInfoNum);
                            }

                            eventListView.Items.Add(item);
                            #endregion
                        }

                    }
                }
                // Columns 4 to 6 are In List, License Plate and Alias. Width 0 hides them when no
                // plate record was read.
                if (m_eventLogType == TraceLogType.MOTION_DETECTION) {
                    if (m_hasLPR) {
                        eventListView.Columns[4].Width = 60;
                        eventListView.Columns[5].Width = 110;
                        eventListView.Columns[6].Width = 110;
                    }
                    else {
                        eventListView.Columns[4].Width = 0;
                        eventListView.Columns[5].Width = 0;
                        eventListView.Columns[6].Width = 0;
                    }
                }
                eventListView.EndUpdate();
            }


            finally
            {
                eventLogReader.CloseReader();
            }

            // When nothing was read, or some reads failed, the page count falls back to the
            // current page, so Next ends up disabled. On page 3, a failed read leaves "Page 3/3".
            if (itemCount == 0 || itemCount < numOfEventLog) {
                m_maxNumOfPage = (int) numericUpDown.Value;
                NumericalUpDownChange();
            }

            // The error is read after CloseReader. End of stream is only logged as a timeout; any
            // other failure is shown to the user with its error value.
            EventLogReader.EventLogError last = eventLogReader.GetLastError();
            if (eventLogReader.GetLastError() == EventLogReader.EventLogError.ERR_END_OF_STREAM)
            {
                AsyncLogWriter.logError(this, "Event Log timeout");
            }
            else if (eventLogReader.GetLastError() != EventLogReader.EventLogError.ERR_SUCCESS) {
                MessageBox.Show(LangTranslator.Translate("ERROR") + last);
            }
        }

        /// <summary>
        /// Reader for the Connection tab. It follows the same flow as EventListViewClick, using the
        /// connection cell order and no column-width step.
        /// </summary>
        public void ConnectionListViewClick(ListView eventListView) {
            int itemCount = 0;
            int numOfEventLog = 0;

            EventLogCtrl.EventLogReader eventLogReader = new EventLogCtrl.EventLogReader();
            eventLogReader.OpenEventLog(EVENT_LOG_PATH);

            try
            {
                int max_num = eventLogReader.GetMaxNumOfEventLog();
                numOfEventLog = eventLogReader.GetNumOfEventLog();
                m_maxNumOfPage = (max_num + m_logPerPage - 1) / m_logPerPage;

                eventListView.Items.Clear();
                eventListView.BeginUpdate();
                EventLogReader.EventLog eventLog = new EventLogReader.EventLog();
                for (int j = 0; j < numOfEventLog; j++) {
                    bool result = eventLogReader.ReadEventLog(ref eventLog);
                    if (!result) {
                        continue;
                    }

                    itemCount++;

                    if (eventLog.date != null) {
                        ListViewItem item = new ListViewItem(eventLog.date);
                        item.SubItems.Add(eventLog.time);
                        item.SubItems.Add(eventLog.media);
                        item.SubItems.Add(eventLog.action);
                        item.SubItems.Add(eventLog.ip);
                        item.SubItems.Add(eventLog.state);
                        item.SubItems.Add(eventLog.user_name);
                        eventListView.Items.Add(item);
                    }
                }

                eventListView.EndUpdate();
            }


            finally
            {
                eventLogReader.CloseReader();
            }

            if (itemCount == 0 || itemCount < numOfEventLog) {
                m_maxNumOfPage = (int)numericUpDown.Value;
                NumericalUpDownChange();
            }

            EventLogReader.EventLogError last = eventLogReader.GetLastError();
            if (eventLogReader.GetLastError() == EventLogReader.EventLogError.ERR_END_OF_STREAM)
            {
                AsyncLogWriter.logError(this, "Event Log timeout");
            }
            else if (eventLogReader.GetLastError() != EventLogReader.EventLogError.ERR_SUCCESS) {
                MessageBox.Show(LangTranslator.Translate("Error: ") + last, LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Reader for the User Operation tab, with state placed under Activity.
        /// </summary>
        public void UserOperationListViewClick(ListView eventListView) {
            int itemCount = 0;
            int numOfEventLog = 0;

            EventLogCtrl.EventLogReader eventLogReader = new EventLogCtrl.EventLogReader();
            eventLogReader.OpenEventLog(EVENT_LOG_PATH);

            try
            {
                int max_num = eventLogReader.GetMaxNumOfEventLog();
                numOfEventLog = eventLogReader.GetNumOfEventLog();
                m_maxNumOfPage = (max_num + m_logPerPage - 1) / m_logPerPage;

                eventListView.Items.Clear();
                eventListView.BeginUpdate();
                EventLogReader.EventLog eventLog = new EventLogReader.EventLog();
                for (int j = 0; j < numOfEventLog; j++) {
                    bool result = eventLogReader.ReadEventLog(ref eventLog);
                    if (!result) {
                        continue;
                    }

                    itemCount++;

                    if (eventLog.date != null) {
                        ListViewItem item = new ListViewItem(eventLog.date);
                        item.SubItems.Add(eventLog.time);
                        item.SubItems.Add(eventLog.media);
                        item.SubItems.Add(eventLog.ip);
                        item.SubItems.Add(eventLog.state);
                        item.SubItems.Add(eventLog.user_name);
                        eventListView.Items.Add(item);
                    }
                }

                eventListView.EndUpdate();
            }


            finally
            {
                eventLogReader.CloseReader();
            }

            if (itemCount == 0 || itemCount < numOfEventLog) {
                m_maxNumOfPage = (int)numericUpDown.Value;
                NumericalUpDownChange();
            }

            EventLogReader.EventLogError last = eventLogReader.GetLastError();
            if (eventLogReader.GetLastError() == EventLogReader.EventLogError.ERR_END_OF_STREAM)
            {
                AsyncLogWriter.logError(this, "Event Log timeout");
            }
            else if (eventLogReader.GetLastError() != EventLogReader.EventLogError.ERR_SUCCESS) {
                MessageBox.Show(LangTranslator.Translate("Error: ") + last, LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Takes out the ten optional tabs, leaving Alarm, Video Analytic/Motion, Video Loss,
        /// Connection, System Settings and User Operation. Pages not present are skipped, and
        /// InsertTab puts pages back.
        /// </summary>
        public void RemoveAllTab() {
            if (TabControl.TabPages.Contains(diskFull)) TabControl.TabPages.Remove(diskFull);
            if (TabControl.TabPages.Contains(systemFailure)) TabControl.TabPages.Remove(systemFailure);
            if (TabControl.TabPages.Contains(systemTamper)) TabControl.TabPages.Remove(systemTamper);
            if (TabControl.TabPages.Contains(armDisarmInputTamper)) TabControl.TabPages.Remove(armDisarmInputTamper);
            if (TabControl.TabPages.Contains(securitySwitchTamper)) TabControl.TabPages.Remove(securitySwitchTamper);
            if (TabControl.TabPages.Contains(powerFailure)) TabControl.TabPages.Remove(powerFailure);
            if (TabControl.TabPages.Contains(hddAvailable)) TabControl.TabPages.Remove(hddAvailable);
            if (TabControl.TabPages.Contains(guardExpiredTabPage)) TabControl.TabPages.Remove(guardExpiredTabPage);
            if (TabControl.TabPages.Contains(systemRestart)) TabControl.TabPages.Remove(systemRestart);
			if (TabControl.TabPages.Contains(tabPageNetworkLoss)) TabControl.TabPages.Remove(tabPageNetworkLoss);
        }

        /// <summary>
        /// When set, HDD records show channel and state together in one cell, in both the list and
        /// the export-all CSV.
        /// </summary>
        private bool m_isSupportExtendedHDDAvailableLog;
        public void SetSupportExtendedHDDAvailableLog(bool isSupportExtendedHDDAvailableLog) {
            m_isSupportExtendedHDDAvailableLog = isSupportExtendedHDDAvailableLog;
        }

        /// <summary>
        /// In filtering mode, records stream in through RemoteLogDataReceived, the filter panel is
        /// shown, and DisableGUI without force never disables anything.
        /// </summary>
        private bool m_isSupportLogFilter = false;
        private DateTime m_filterStartDT;
        private DateTime m_filterEndDT;
        private int m_filterBitmask;
        private string m_filterText;
        /// <summary>
        /// While true, live records are dropped and the next GetLogReady writes the whole file to
        /// CSV.
        /// </summary>
        private bool m_isExportAllPage;
        /// <summary>
        /// Record limit sent with the next request; it is -1 during export-all.
        /// </summary>
        private int m_maxRecordPerPage;
        /// <summary>
        /// Switches between paging by page number and filtering. Row 0 of the main layout holds the
        /// filter control, so its height is 88 when filtering and 0 otherwise. Prev and Next stay
        /// visible in both modes.
        /// </summary>
        public void SetSupportLogFilter(bool support)
        {
            m_isSupportLogFilter = support;
            remoteEventLogFilterCtrl.Visible = m_isSupportLogFilter;
            statusBar.Visible = !m_isSupportLogFilter;
            enterPageLabel.Visible = !m_isSupportLogFilter;
            numericUpDown.Visible = !m_isSupportLogFilter;
            goBtn.Visible = !m_isSupportLogFilter;
            btnExportAllPages.Visible = m_isSupportLogFilter;
            mainTableLayoutPanel.RowStyles[0].Height = m_isSupportLogFilter ? 88 : 0;
            m_maxRecordPerPage = m_isSupportLogFilter ? MAX_RECORD_PER_PAGE_FOR_FILTER : MAX_RECORD_PER_PAGE;
            m_filterStartDT = remoteEventLogFilterCtrl.GetStartDateTime();
            m_filterEndDT = remoteEventLogFilterCtrl.GetEndDateTime();
            m_filterBitmask = remoteEventLogFilterCtrl.GetFilterMask();
            m_filterText = remoteEventLogFilterCtrl.GetFilterText();
            remoteEventLogFilterCtrl.SetType(m_eventLogType);
        }

        /// <summary>
        /// Appends each page from m_traceLogTabPage whose Tag equals the type's value, so tabs
        /// appear in the order this is called. It returns true whether or not a page was found.
        /// </summary>
        public bool InsertTab(TraceLogType tabkey) {
            for (int i = 0; i < m_traceLogTabPage.Length; i++) {
                if (Convert.ToInt32(m_traceLogTabPage[i].Tag) == (int)tabkey) {
                    TabControl.TabPages.Add(m_traceLogTabPage[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Reader for the System Settings tab. After filling, the columns are resized to fit their
        /// header text.
        /// </summary>
        public void SettingsListViewClick(ListView eventListView) {
            int itemCount = 0;
            int numOfEventLog = 0;
            EventLogCtrl.EventLogReader eventLogReader = new EventLogCtrl.EventLogReader();
            eventLogReader.OpenEventLog(EVENT_LOG_PATH);

            try
            {
                int max_num = eventLogReader.GetMaxNumOfEventLog();
                numOfEventLog = eventLogReader.GetNumOfEventLog();
                m_maxNumOfPage = (max_num + m_logPerPage - 1) / m_logPerPage;

                eventListView.Items.Clear();
                eventListView.BeginUpdate();
                EventLogReader.EventLog eventLog = new EventLogReader.EventLog();
                for (int j = 0; j < numOfEventLog; j++) {
                    bool result = eventLogReader.ReadEventLog(ref eventLog);
                    if (!result) {
                        continue;
                    }

                    itemCount++;

                    if (eventLog.date != null) {
                        ListViewItem item = new ListViewItem(eventLog.date);
                        item.SubItems.Add(eventLog.time);
                        item.SubItems.Add(eventLog.media);
                        item.SubItems.Add(eventLog.ip);
                        item.SubItems.Add(eventLog.state);
                        item.SubItems.Add(eventLog.active_channel);
                        item.SubItems.Add(eventLog.action);
                        item.SubItems.Add(eventLog.user_name);
                        eventListView.Items.Add(item);
                    }
                }

                eventListView.EndUpdate();
                eventListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }


            finally
            {
                eventLogReader.CloseReader();
            }

            if (itemCount == 0 || itemCount < numOfEventLog) {
                m_maxNumOfPage = (int)numericUpDown.Value;
                NumericalUpDownChange();
            }

            EventLogReader.EventLogError last = eventLogReader.GetLastError();
            if (eventLogReader.GetLastError() == EventLogReader.EventLogError.ERR_END_OF_STREAM)
            {
                AsyncLogWriter.logError(this, "Event Log timeout");
            }
            else if (eventLogReader.GetLastError() != EventLogReader.EventLogError.ERR_SUCCESS) {
                MessageBox.Show(LangTranslator.Translate("Error: ") + last, LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps m_eventLogType in step with the selected tab, then reloads from page 1. A page not
        /// listed here leaves the type unchanged.
        /// </summary>
        private void TabControl_Selected(object sender, TabControlEventArgs e) {
            numericUpDown.Value = numericUpDown.Minimum;
            
            if (e.TabPage == armDisarmInputTamper) {
                m_eventLogType = TraceLogType.ARM_DISARM_INPUT_TAMPER;
            }
            else if (e.TabPage == securitySwitchTamper) {
                m_eventLogType = TraceLogType.SECURITY_SWITCH_TAMPER;
            }
            else if (e.TabPage == alarm) {
                m_eventLogType = TraceLogType.ALARM;
            }
            else if (e.TabPage == motionDetection) {
                m_eventLogType = TraceLogType.MOTION_DETECTION;
            }
            else if (e.TabPage == videoLoss) {
                m_eventLogType = TraceLogType.VIDEO_LOSS;
            }
            else if (e.TabPage == diskFull) {
                m_eventLogType = TraceLogType.DISK_FULL;
            }
            else if (e.TabPage == systemFailure) {
                m_eventLogType = TraceLogType.SYSTEM_FAILURE;
            }
            else if (e.TabPage == systemTamper) {
                m_eventLogType = TraceLogType.SYSTEM_TAMPER;
            }
            else if (e.TabPage == powerFailure) {
                m_eventLogType = TraceLogType.POWER_FAILURE;
            }
            else if (e.TabPage == hddAvailable) {
                m_eventLogType = TraceLogType.HDD_AVAILABLE;
            }
            else if (e.TabPage == connection) {
                m_eventLogType = TraceLogType.CONNECTION;
            }
            else if (e.TabPage == systemSettings) {
                m_eventLogType = TraceLogType.SYSTEM_SETTINGS;
            }
            else if (e.TabPage == userOperation) {
                m_eventLogType = TraceLogType.USER_OPERATION;
            }
            else if (e.TabPage == guardExpiredTabPage) {
                m_eventLogType = TraceLogType.GUARD_EXPIRED;
            }
            else if (e.TabPage == systemRestart) {
                m_eventLogType = TraceLogType.SYSRESTART;
            }
            else if (e.TabPage == tabPageNetworkLoss)
            {
                m_eventLogType = TraceLogType.NETWORK_LOSS;
            }
            // The filter control's options follow the new type before the request reads them.
            remoteEventLogFilterCtrl.SetType(m_eventLogType);
            DisableGUI(false, false);
            RequestEventLogFile("TabControl_Selected");
        }
        /// <summary>
        /// Loads the page typed into numericUpDown. The disable is forced, so it locks the whole
        /// form even in filter mode.
        /// </summary>
        private void go_button_Click(object sender, EventArgs e) {
            DisableGUI(false, true);
            RequestEventLogFile("go_button_Click");
        }

        /// <summary>
        /// Steps back one page, never below 1, then reloads. In filter mode, Go, Prev and Next stay
        /// disabled until GetLogReady.
        /// </summary>
        private void prevBtn_Click(object sender, EventArgs e) {
            if (numericUpDown.Value > numericUpDown.Minimum) {
                numericUpDown.Value--;
            }
            AsyncLogWriter.logMessage(this, "prevBtn_Click, numericUpDown.Value=" + numericUpDown.Value);
            DisableGUI(false, false);
            DisableGUIForLogFilter(true);
            RequestEventLogFile("prevBtn_Click");
        }
        private void nextBtn_Click(object sender, EventArgs e) {
            // Steps forward one page, up to numericUpDown.Maximum, which is the page count once a
            // reply has been read.
            if (numericUpDown.Value < numericUpDown.Maximum) {
                numericUpDown.Value++;
            }
            AsyncLogWriter.logMessage(this, "nextBtn_Click, numericUpDown.Value=" + numericUpDown.Value);
            DisableGUI(false, false);
            DisableGUIForLogFilter(true);
            RequestEventLogFile("nextBtn_Click");
        }
        /// <summary>
        /// Shows the bar partly filled while waiting. Limit is read from Maximum before Maximum is
        /// set. With Maximum 100, Limit is 70, so the loop runs 71 steps from Value 1 and the bar
        /// stops at 72.
        /// </summary>
        private void ProgressBarLoading() {
            int Limit = progressBar1.Maximum - 30;
            progressBar1.Value = 1;
            progressBar1.Maximum = 100;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            statusLabel1.Text = LangTranslator.Translate("Wait for reply...");
            progressBar1.Visible = true;
            for (double i = progressBar1.Minimum; i <= Limit; i++) {
                progressBar1.PerformStep();
            }
        }
        /// <summary>
        /// Fills the bar and clears the status text; the bar stays visible.
        /// </summary>
        private void ProgressBarFinish() {
            progressBar1.Value = progressBar1.Maximum;
            statusLabel1.Text = "";
        }
        
        /// <summary>
        /// Acts only in filter mode. Prev and Next also require that the page is not the first or
        /// the last.
        /// </summary>
        private void DisableGUIForLogFilter(bool disable)
        {
            if (m_isSupportLogFilter)
            {
                goBtn.Enabled = !disable;
                prevBtn.Enabled = (numericUpDown.Value != numericUpDown.Minimum) && (!disable);
                nextBtn.Enabled = (numericUpDown.Value != numericUpDown.Maximum) && (!disable);
            }
        }
        /// <summary>
        /// yesNo true enables and false disables. Outside filter mode, or with force, it sets every
        /// control and the form itself. Disabling the form blocks all input until a later call
        /// enables it again.
        /// </summary>
        private void DisableGUI(bool yesNo, bool force) {
            if (!m_isSupportLogFilter || force) 
            {
                goBtn.Enabled = yesNo;
                prevBtn.Enabled = (numericUpDown.Value != numericUpDown.Minimum) && yesNo;
                nextBtn.Enabled = (numericUpDown.Value != numericUpDown.Maximum) && yesNo;
                numericUpDown.Enabled = yesNo;
                TabControl.Enabled = yesNo;
                startPlaybackBtn.Enabled = yesNo;
                export_BTN.Enabled = yesNo;
                reloadBtn.Enabled = yesNo;
                btnExportAllPages.Enabled = yesNo;
                remoteEventLogFilterCtrl.SetEnabled(yesNo);
                this.Enabled = yesNo;
            }
            else {
                yesNo = true; // never disable
                goBtn.Enabled = yesNo;
                prevBtn.Enabled = (numericUpDown.Value != numericUpDown.Minimum) && yesNo;
                nextBtn.Enabled = (numericUpDown.Value != numericUpDown.Maximum) && yesNo;
                numericUpDown.Enabled = yesNo;
                TabControl.Enabled = yesNo;
                startPlaybackBtn.Enabled = yesNo;
                export_BTN.Enabled = yesNo;
                reloadBtn.Enabled = yesNo;
                btnExportAllPages.Enabled = yesNo;
                remoteEventLogFilterCtrl.SetEnabled(yesNo);
                this.Enabled = yesNo;
            }
        }
        /// <summary>
        /// Applies m_maxNumOfPage to numericUpDown and writes the label; page 2 of 3 reads "Page
        /// 2/3". If Maximum drops below the current Value, NumericUpDown lowers Value to match.
        /// </summary>
        private void NumericalUpDownChange() {
            numericUpDown.Increment = 1;
            numericUpDown.Minimum = 1;
            numericUpDown.Maximum = m_maxNumOfPage;

            if (numericUpDown.Value <= 1) {
                prevBtn.Enabled = false;
            }

            if (numericUpDown.Value == numericUpDown.Maximum) {
                nextBtn.Enabled = false;
            }

            if (numericUpDown.Value == 0) {
                pageToolStripStatusLabel.Text = "";
                goBtn.Enabled = false;
                prevBtn.Enabled = false;
                nextBtn.Enabled = false;
                numericUpDown.Enabled = false;
            }
            else {
                pageToolStripStatusLabel.Text = LangTranslator.Translate("Page") + "  " + numericUpDown.Value + "/" +
                                                m_maxNumOfPage;
            }
        }

        /// <summary>
        /// Hides the form instead of closing it, so the instance keeps its tabs and settings;
        /// hiding also clears the lists.
        /// </summary>
        private void CancelBtnClick(object sender, EventArgs e) {
            Visible = false;
        }
        private void numericUpDownEnter(object sender, EventArgs e) {
            go_button_Click(this, null);
        }

        /// <summary>
        /// Reloads the current page with the current filter.
        /// </summary>
        private void reloadBtn_Click(object sender, EventArgs e) {
            DisableGUI(false, false);
            RequestEventLogFile("reloadBtn_Click");
        }

        /// <summary>
        /// After a confirmation, exports only the rows currently in the list, not the whole log.
        /// </summary>
        private void export_BTN_Click(object sender, EventArgs e) {
            DialogResult dialogResult = MessageBox.Show(LangTranslator.Translate("Are you sure to export current event log?"),
                                                        LangTranslator.Translate("Export"),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes) {
                string header;
                ListView lv = new ListView();

                /* Export only this page */

                #region All Pages
                if (this.m_eventLogType == TraceLogType.ALARM) {
                    lv = alarmListView;
                    header = "Alarm";
                }
                else if (this.m_eventLogType == TraceLogType.ARM_DISARM_INPUT_TAMPER) {
                    lv = armDisarmInputTamperListView;
                    header = "Arm Disarm Tamper";
                }
                else if (m_eventLogType == TraceLogType.CONNECTION) {
                    lv = connectionListView;
                    header = "Connection";
                }
                else if (this.m_eventLogType == TraceLogType.DISK_FULL) {
                    lv = diskFullListView;
                    header = "Disk Full";
                }
                else if (this.m_eventLogType == TraceLogType.HDD_AVAILABLE) {
                    lv = hddAvailableListView;
                    header = "Disk Fault";
                }
                else if (this.m_eventLogType == TraceLogType.MOTION_DETECTION) {
                    lv = motionDetectionListView;
                    header = "Motion Detection";
                }
                else if (this.m_eventLogType == TraceLogType.POWER_FAILURE) {
                    lv = powerFailureListView;
                    header = "Power Failure";
                }
                else if (this.m_eventLogType == TraceLogType.SECURITY_SWITCH_TAMPER) {
                    lv = securitySwitchTamperListView;
                    header = "Security Switch Tamper";
                }
                else if (this.m_eventLogType == TraceLogType.SYSTEM_FAILURE) {
                    lv = systemFailureListView;
                    header = "System Failure";
                }
                else if (this.m_eventLogType == TraceLogType.SYSTEM_SETTINGS) {
                    lv = systemSettingsListView;
                    header = "System Setting";
                }
                else if (this.m_eventLogType == TraceLogType.SYSTEM_TAMPER) {
                    lv = systemTamperListView;
                    header = "SystemTamper";
                }
                else if (this.m_eventLogType == TraceLogType.USER_OPERATION) {
                    lv = userOperationListView;
                    header = "User Operarion";
                }
                else if (this.m_eventLogType == TraceLogType.VIDEO_LOSS) {
                    lv = videoLossListView;
                    header = "Video Loss";
                }
                else if (m_eventLogType == TraceLogType.GUARD_EXPIRED) {
                    lv = quardExpiredListView;
                    header = "Guard expired";
                }
                else if (m_eventLogType == TraceLogType.SYSRESTART) {
                    lv = systemRestartListView;
                    header = "System Restart";
                }
                else if (m_eventLogType == TraceLogType.NETWORK_LOSS)
                {
                    lv = nlListView;
                    header = "Network Loss";
                }
                else {
                    header = "";
                }
                #endregion

                // An empty list is reported and nothing is written.
                if (lv.Items.Count == 0) {
                    MessageBox.Show(header + LangTranslator.Translate(" Event Log is Empty!"));
                    return;
                }

                // The suggested name is the header, "_EventLog" and the current time as
                // yyyyMMdd_HHmmss.
                saveFileDialog.FileName = header + "_EventLog" + DateTime.Now.ToString("yyyyMMdd_HHmmss", m_cultureInfo) + ".csv";
                DialogResult result = saveFileDialog.ShowDialog();

                if (result == DialogResult.OK) {
                    string fileName = saveFileDialog.FileName;
                    StreamWriter exportWriter = new StreamWriter(fileName, false, Encoding.UTF8);
                    try
                    {
                        m_exportCells = ChangeTOArray(lv);
                        header += " Event Log";
                        exportWriter.WriteLine(header);
                        header = "";
                        string temp = "";
                        // From is taken from the last row of the list and To from the first row.
                        header += "From ";
                        temp = temp + lv.Items[lv.Items.Count - 1].SubItems[1].Text;
                        // The first 8 characters of the Time cell's text are the whole "HH:mm:ss".
                        // Time text shorter than 8 characters makes this throw.
                        header += temp.Substring(0, 8);
                        header += " ";
                        temp = "";
                        temp = temp + lv.Items[lv.Items.Count - 1].Text;
                        // The first 10 characters of the item's text are the "dd/MM/yyyy" date in
                        // column 0.
                        header += temp.Substring(0, 10);
                        header += " ";
                        header += " To ";
                        temp = "";
                        temp = temp + lv.Items[0].SubItems[1].Text;
                        header += temp.Substring(0, 8);
                        header += " ";
                        temp = "";
                        temp = temp + lv.Items[0].Text;
                        header += temp.Substring(0, 10);
                        exportWriter.WriteLine(header);
                        // i runs from 0 to Count, giving Count + 1 lines: the titles from the
                        // list, then m_exportCells rows 1 to Count. Each cell is followed by a
                        // comma.
                        for (Int16 i = 0; i <= lv.Items.Count; i++) {

                            for (Int16 j = 0; j < lv.Columns.Count; j++) {
                                if (i == 0) {
                                    exportWriter.Write(lv.Columns[j].Text);
                                }
                                else {
                                    if (m_exportCells[i, j].Contains("---")) {
                                        exportWriter.Write(' ');
                                    }
                                    exportWriter.Write(m_exportCells[i, j]);
                                }
                                exportWriter.Write(',');
                            }
                            exportWriter.WriteLine();
                        }
                        exportWriter.Close();
                        AutoHideMessageBox msgBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Remote Event Log"), LangTranslator.Translate("Export successfully!") + "\n" + LangTranslator.Translate("The file is saved at:") + fileName, 8, false);
                        msgBox.Show();

                    }
                    finally
                    {
                        if (exportWriter != null) exportWriter.Dispose();
                    }
                }
            }

        }
        /// <summary>
        /// Copies the list into an (items + 1) × columns grid, with titles in row 0; three motion
        /// rows give a 4 × 9 grid. Each item needs at least as many sub-items as the list has
        /// columns, or reading SubItems[c] throws.
        /// </summary>
        private String[,] ChangeTOArray(ListView listView) {
            int r, c, rows, columns;
            rows = listView.Items.Count;
            columns = listView.Columns.Count;
            rows++;
            String[,] arrData = new String[rows, columns];

            r = 0;
            for (; r < listView.Columns.Count; r++) {
                arrData[0, r] = listView.Columns[r].Text;
            }

            for (r = 1; r < rows; r++) {
                for (c = 0; c < listView.Columns.Count; c++) {
                    arrData[r, c] = listView.Items[r - 1].SubItems[c].Text;
                }
            }

            return arrData;

        }

        /// <summary>
        /// Plays back from 5 seconds before the last clicked row, always on channel 0. The stored
        /// time itself is moved back, and nothing happens without a subscriber.
        /// </summary>
        private void startPlaybackBtn_Click(object sender, EventArgs e) {
            if (OnstartPlaybackBtnClickEvent != null) {
                m_startDateTime = m_startDateTime.AddSeconds(-5);
                OnstartPlaybackBtnClickEvent(this, m_siteId, m_startDateTime, 0);
            }
        }

        /// <summary>
        /// Handles a single click on the lists that subscribe to it. It joins the Date and Time
        /// cells and parses them as dd/MM/yyyy HH:mm:ss; only a successful parse stores the time
        /// and enables Playback. A row whose text does not parse is ignored, and the previous time
        /// is kept.
        /// </summary>
        private void ListView_Click(object sender, EventArgs e) {
            ListView lv = new ListView();
            lv = (ListView) sender;
            if (lv.SelectedItems.Count > 0) {
                int x = lv.SelectedItems[0].SubItems.Count;
                string action = lv.SelectedItems[0].SubItems[x - 1].Text;

                string _first = lv.SelectedItems[0].SubItems[0].Text + " ";
                string _second = lv.SelectedItems[0].SubItems[1].Text;
                // Reads the third cell as the channel, or -1 if it is not a whole number.
                if (!Int32.TryParse(lv.SelectedItems[0].SubItems[2].Text, out m_channel))
                    m_channel = -1;
                
                _first += _second;

                try {
                    m_startDateTime = DateTime.ParseExact(_first, "dd/MM/yyyy HH:mm:ss", m_cultureInfo);
                    
                    startPlaybackBtn.Enabled = true;
                }
                catch {
                }
            }
        }

        private void numericUpDown_KeyPress(object sender, KeyPressEventArgs e) {
            // Character 13 is Enter, which acts like the Go button.
            if (e.KeyChar == 13) {
                go_button_Click(this, null);
            }
        }

        /// <summary>
        /// Cancels any close except an application exit or Windows shutdown, and hides the form in
        /// every case, so the same instance can be shown again.
        /// </summary>
        private void remoteEventLogForm_FormClosed(object sender, FormClosingEventArgs e) {
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            Visible = false;
        }

        private void RemoteEventLogForm_Shown(object sender, EventArgs e) {
            
        }

        private void enterPageLabel_Click(object sender, EventArgs e) {
            
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e) {
            // Each button's state is written only when it disagrees with the page position. Moving
            // from page 1 to 2 with Prev disabled finds false == false, so Prev is enabled.
            if (prevBtn.Enabled == (numericUpDown.Value == numericUpDown.Minimum)) {
                prevBtn.Enabled = numericUpDown.Value != numericUpDown.Minimum;
            }

            if (nextBtn.Enabled == (numericUpDown.Value == numericUpDown.Maximum)) {
                nextBtn.Enabled = numericUpDown.Value != numericUpDown.Maximum;
            }
        }

        /// <summary>
        /// Sends the request for the current type and page. In filter mode, if a request is still
        /// open, it first sends a stop for it and sets m_isWaitingForCloseLog; the new request
        /// follows at once, and m_isClosedLog stays false. Outside filter mode it locks the
        /// controls instead.
        /// </summary>
        private void StartRequestLog(string remark)
        {
            AsyncLogWriter.logMessage(this, "OnRequestLog" + remark + ", m_isClosedLog=" + m_isClosedLog + ",m_isWaitingForCloseLog=" + m_isWaitingForCloseLog);
            if (m_isSupportLogFilter)
            {
                DisableGUIForLogFilter(true);
                if (!m_isClosedLog)
                {
                    AsyncLogWriter.logMessage(this, "OnRequestLog" + remark + ", DisableGUIForLogFilter(true), m_isWaitingForCloseLog = true");
                    m_isWaitingForCloseLog = true;
                    StopRequestLog();
                }
                else {
                    m_isClosedLog = false;
                }
            }
            else
            {
                DisableGUI(false, false);
            }
            // Starts the filter control's progress indicator, which GetLogReady stops in filter
            // mode.
            remoteEventLogFilterCtrl.SetStartProgress(true);
            if (OnRequestLog != null)
            {
                // Recorded so that a later stop names this request's type.
                m_lastEventLogType = m_eventLogType;
                // The page number fits in a short, because numericUpDown.Maximum is at most 10000.
                OnRequestLog(this, m_siteId,
                    m_eventLogType,
                    Convert.ToInt16(numericUpDown.Value), EVENT_LOG_PATH, m_filterStartDT, m_filterEndDT, m_filterBitmask, m_filterText, m_maxRecordPerPage);
            }
        }
        /// <summary>
        /// The stop signal carries the last requested type, page -1, minimum dates, an empty filter
        /// and limit -1.
        /// </summary>
        private void StopRequestLog()
        {
            if (OnRequestLog != null)
            {
                OnRequestLog(this, m_siteId,
                    m_lastEventLogType,
                   -1, EVENT_LOG_PATH, DateTime.MinValue, DateTime.MinValue, 0, "", -1);
            }
        }
        public string m_siteId;

        private bool m_init;
        private bool m_hasLPR;
        /// <summary>
        /// Requests every record matching the filter, starting from page 1 with limit -1. It sets
        /// m_isExportAllPage, so the next GetLogReady writes the CSV. It bypasses StartRequestLog,
        /// so the open and waiting flags are left untouched.
        /// </summary>
        private void btnExportAllPages_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(LangTranslator.Translate("Are you sure to export all event log?"),
                LangTranslator.Translate("Export"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                numericUpDown.Value = numericUpDown.Minimum;
                DisableGUI(false, true);
                m_filterStartDT = remoteEventLogFilterCtrl.GetStartDateTime();
                m_filterEndDT = remoteEventLogFilterCtrl.GetEndDateTime();
                m_filterBitmask = remoteEventLogFilterCtrl.GetFilterMask();
                m_filterText = remoteEventLogFilterCtrl.GetFilterText();
                m_isExportAllPage = true;
                m_maxRecordPerPage = -1;
                if (OnRequestLog != null)
                {
                    m_lastEventLogType = m_eventLogType;
                    OnRequestLog(this, m_siteId,
                        m_eventLogType,
                        Convert.ToInt16(numericUpDown.Value), EVENT_LOG_PATH,
                        m_filterStartDT, m_filterEndDT, m_filterBitmask, m_filterText, m_maxRecordPerPage);
                }
                // The progress bar stays up until the finally block of GetLogReady's export branch
                // fills it.
                ProgressBarLoading();
            }
        }

        /// <summary>
        /// Hiding empties all sixteen lists, so old rows are not shown when the form reopens.
        /// Showing calls OnShown on the filter control.
        /// </summary>
        private void RemoteEventLogForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) {
                armDisarmInputTamperListView.Items.Clear();
                securitySwitchTamperListView.Items.Clear();
                alarmListView.Items.Clear();
                motionDetectionListView.Items.Clear();
                videoLossListView.Items.Clear();
                diskFullListView.Items.Clear();
                systemFailureListView.Items.Clear();
                systemTamperListView.Items.Clear();
                powerFailureListView.Items.Clear();
                systemRestartListView.Items.Clear();
                hddAvailableListView.Items.Clear();
                connectionListView.Items.Clear();
                systemSettingsListView.Items.Clear();
                userOperationListView.Items.Clear();
                quardExpiredListView.Items.Clear();
				nlListView.Items.Clear();
            }
            else
            {
                remoteEventLogFilterCtrl.OnShown();
            }
        }
        /// <summary>
        /// Centres the form over its owner using integer division. An owner at (100, 100) sized
        /// 1200 × 900 and a form of 950 × 800 give (225, 150). A form larger than its owner gets
        /// coordinates smaller than the owner's.
        /// </summary>
        public void SetLocation(Point ownerLocation, Size ownerSize)
        {
            this.StartPosition = FormStartPosition.Manual;
            Location = new Point(ownerLocation.X + (ownerSize.Width - Width) / 2,
                 ownerLocation.Y + (ownerSize.Height - Height) / 2);
        }

        /// <summary>
        /// While no plate records are loaded, resizing In List, License Plate or Alias is cancelled
        /// and the width stays 0, so those columns stay hidden.
        /// </summary>
        private void motionDetectionListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (!m_hasLPR)
            {
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    e.Cancel = true;
                    e.NewWidth = 0;
                }
            }
        }

        /// <summary>
        /// Parses the row like ListView_Click, then starts playback at once from 5 seconds before
        /// the row's time. Alarm rows always use channel 0; other rows pass the parsed channel, or
        /// -1. The empty catch also swallows exceptions thrown by the playback handler.
        /// </summary>
        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            ListView lv = new ListView();
            lv = (ListView)sender;
            if (lv.SelectedItems.Count > 0)
            {
                int x = lv.SelectedItems[0].SubItems.Count;
                string action = lv.SelectedItems[0].SubItems[x - 1].Text;

                string _first = lv.SelectedItems[0].SubItems[0].Text + " ";
                string _second = lv.SelectedItems[0].SubItems[1].Text;
                if (!Int32.TryParse(lv.SelectedItems[0].SubItems[2].Text, out m_channel))
                    m_channel = -1;

                _first += _second;

                try {
                    m_startDateTime = DateTime.ParseExact(_first, "dd/MM/yyyy HH:mm:ss", m_cultureInfo);

                    startPlaybackBtn.Enabled = true;

                    if (OnstartPlaybackBtnClickEvent != null) {

                        m_startDateTime = m_startDateTime.AddSeconds(-5);

                        OnstartPlaybackBtnClickEvent(this, m_siteId, m_startDateTime, m_eventLogType == TraceLogType.ALARM ? 0 : m_channel);
                    }
                }
                catch {
                }
            }
        }

        private void remoteEventLogFilterCtrl_Load(object sender, EventArgs e)
        {

        }
    }
}
