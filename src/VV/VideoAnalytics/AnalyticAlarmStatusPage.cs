/*
 * Shows two lists: alarm events reported by video analytics engines, and error states of the
 * engines themselves. Callers push updates through updateEvent and updateEngineEvent. Each keeps
 * one entry per engine and type, or one per engine, and once the control has loaded it marshals a
 * full rebuild of the matching list onto the UI thread with Invoke. Before Load, updates are only
 * stored, and Load draws them. Row buttons and double-clicks mark an entry read, redraw, and raise
 * view events carrying the site ID that SiteTreeViewManager resolves from the engine's site
 * serial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using CommonClass;
using GarraRex.Objects;
using FenriNia;
using EXControls;
using EventHandler = System.EventHandler;

namespace VV.VideoAnalytics
{
    public class AnalyticAlarmStatusPage : UserControl
    {
        /// <summary>
        /// One analytic alarm entry. The pair of mEngId and mType identifies it, so a later report
        /// for the same pair overwrites it rather than adding a row.
        /// </summary>
        private class EventInfo
        {
            /// <summary>
            /// Engine ID passed to VideoAnalyticsManager.GetSiteInfoExItem when the row is built.
            /// An ID that no longer resolves causes the entry to be pruned in updateEventGui.
            /// </summary>
            public int mEngId;
            public FenriNia.FenriNia.EventTypes mType;
            public FenriNia.FenriNia.EventStatus mStatus;
            public DateTime mTime;
            /// <summary>
            /// Starts false when the entry is created and is set true by viewSelectedVideo or
            /// playbackVideo. It picks bold (unread) or italic (read) text for the row. An update
            /// to an existing entry leaves it unchanged.
            /// </summary>
            public bool mIsRead;

            public EventInfo()
            {
            }
        }

        /// <summary>
        /// One engine error entry, kept unique per mEngId by updateEngineEvent.
        /// </summary>
        private class EngineEventInfo
        {
            public int mEngId;
            public ErrorCode mErrorCode;
            /// <summary>
            /// Set to the local clock when the update arrives, because the engine update carries no
            /// timestamp.
            /// </summary>
            public DateTime mTime;
            public bool mIsRead;

            public EngineEventInfo()
            {
            }
        }

        private delegate void UpdateGui();

        /// <summary>
        /// Raised by playbackVideo with the site ID, camera ID and stored event time, so the
        /// handler can play from the moment of the alarm.
        /// </summary>
        public delegate void OnViewPlayback(string siteID, int camId, DateTime time);
        public event OnViewPlayback mOnViewPlaybackCallback;

        public delegate void OnViewVideo(string siteID, int camId);
        public event OnViewVideo mOnViewVideoCallback;

        /// <summary>
        /// Raised by viewSelectedSetting. The engine and camera IDs come from the engine's
        /// SiteInfoItem.
        /// </summary>
        public delegate void OnViewSetting(string siteID, int engId, int camId);
        public event OnViewSetting mOnViewSettingCallback;

        public delegate void OnViewEventLog();
        public event OnViewEventLog mOnViewEventLogCallback;

        public delegate void OnViewClose();
        public event OnViewClose mOnViewClose;

        /// <summary>
        /// The order of this list is the row order of mEventListView. updateEventGui keeps the two
        /// aligned, and viewSelectedVideo and playbackVideo index this list with a row index.
        /// </summary>
        private List<EventInfo> mEventInfos = new List<EventInfo>();

        private EXListView mEventListView = null;
        private VideoAnalyticsManager mVideoAnalyticManager = null;
        private SiteTreeViewManager mSiteTreeViewManager = null;
        /// <summary>
        /// Set true only at the end of the Load handler. Until then, update calls store data
        /// without touching the list views, which avoids calling Invoke on a control that is not
        /// yet ready.
        /// </summary>
        private bool mIsLoad = false;

        private List<EngineEventInfo> mEngineEventInfos = new List<EngineEventInfo>();

        private EXListView mEngineEventListView = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mEventListContainer;
        private System.Windows.Forms.ImageList mStatusImgList;
        private System.Windows.Forms.Button mEventLogBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button mCloseBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel mEngineEventListContainer;
        private System.Windows.Forms.ImageList mEngineStatusImgList;

        /// <summary>
        /// Both managers are stored before InitializeComponent, and setupList runs after it,
        /// because setupList places the list views into designer-created panels.
        /// </summary>
        public AnalyticAlarmStatusPage(VideoAnalyticsManager videoAnalyticManager, SiteTreeViewManager siteTreeViewManager)
        {
            mVideoAnalyticManager = videoAnalyticManager;
            mSiteTreeViewManager = siteTreeViewManager;
            InitializeComponent();

            setupList();
        }

        /// <summary>
        /// Inserts or overwrites the entry for (engId, type) and copies all fields onto it. The
        /// entry keeps its read flag, so an already-read alarm stays italic even after it triggers
        /// again. Invoke blocks the calling thread until the UI thread has rebuilt the list.
        /// </summary>
        public void updateEvent(int engId, FenriNia.FenriNia.EventTypes type, FenriNia.FenriNia.EventStatus status, DateTime time)
        {
            EventInfo info = null;

            info = findEventInfo(engId, type);
            if (info == null)
            {
                info = new EventInfo();
                info.mIsRead = false;
                mEventInfos.Add(info);
            }

            info.mTime = time;
            info.mEngId = engId;
            info.mType = type;
            info.mStatus = status;

            if (mIsLoad)
            {
                Invoke(new UpdateGui(updateEventGui));
            }
        }

        /// <summary>
        /// A negative engine ID is ignored. Otherwise this inserts or overwrites the single entry
        /// for that engine, so only its latest error code is shown.
        /// </summary>
        public void updateEngineEvent(int engId, ErrorCode errCode)
        {
            if (engId < 0) return;

            EngineEventInfo info = null;

            info = findEngineEventInfo(engId);

            if (info == null)
            {
                info = new EngineEventInfo();
                info.mIsRead = false;
                mEngineEventInfos.Add(info);
            }

            info.mTime = DateTime.Now;
            info.mEngId = engId;
            info.mErrorCode = errCode;

            if (mIsLoad)
            {
                this.Invoke(new UpdateGui(updateEngineEventGui));
            }
        }

        /// <summary>
        /// Empties both lists and redraws them directly rather than through Invoke. WinForms
        /// therefore requires this call to come from the control's own thread.
        /// </summary>
        public void clearEvent()
        {
            mEventInfos.Clear();

            //clear engine event list
            mEngineEventInfos.Clear();

            updateEventGui();
            updateEngineEventGui();
        }

        /// <summary>
        /// Linear scan that returns the first entry matching both engine and type, or null.
        /// updateEvent relies on it to keep the pair unique.
        /// </summary>
        private EventInfo findEventInfo(int engId, FenriNia.FenriNia.EventTypes type)
        {
            for (int i = 0; i < mEventInfos.Count; i++)
            {
                if (mEventInfos[i].mEngId == engId && mEventInfos[i].mType == type)
                {
                    return mEventInfos[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Linear scan that returns the first entry for the engine, or null.
        /// </summary>
        private EngineEventInfo findEngineEventInfo(int engId)
        {
            for (int i = 0; i < mEngineEventInfos.Count; i++)
            {
                if (mEngineEventInfos[i].mEngId == engId)
                {
                    return mEngineEventInfos[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Builds both list views in code and docks them into the designer panels. Each column list
        /// must match the order in which addEventListViewItem and addEngineEventListViewItem append
        /// subitems.
        /// </summary>
        private void setupList()
        {
            mEventListView = new EXListView();
            // Column 0 has width 0 and holds the item's own (empty) text, so visible data starts
            // with the icon column.
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 0));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 30));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Status"), 75));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Type"), 130));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Group"), 75));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Site name"), 100));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Camera name"), 80));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Time"), 150));
            // The last two columns host the Live and Playback buttons added per row.
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 80));
            mEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 80));

            mEventListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            mEventListView.FullRowSelect = true;
            mEventListView.Dock = DockStyle.Fill;
            mEventListView.DoubleClick += new EventHandler(mEventListView_DoubleClick);

            mEventListContainer.Controls.Add(mEventListView);

            mEventListView.StateImageList = mStatusImgList;

            //Setup Engine Event List
            mEngineEventListView = new EXListView();

            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 0));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 35));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Error"), 130));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Group"), 80));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Site name"), 100));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Camera name"), 80));
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate("Time"), 130));
            // Hosts the View Setting/Log button added per row.
            mEngineEventListView.Columns.Add(new EXColumnHeader(LangTranslationLib.LangTranslator.Translate(""), 80));

            mEngineEventListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            mEngineEventListView.FullRowSelect = true;
            mEngineEventListView.Dock = DockStyle.Fill;
            mEngineEventListView.DoubleClick += new EventHandler(mEngineEventListView_DoubleClick);

            mEngineEventListContainer.Controls.Add(mEngineEventListView);

            mEngineEventListView.StateImageList = mStatusImgList;
        }

        /// <summary>
        /// Draws whatever updates arrived before the control was shown, and only then enables live
        /// redraws through mIsLoad.
        /// </summary>
        private void AnalyticEventCtrl_Load(object sender, EventArgs e)
        {
            updateEventGui();
            updateEngineEventGui();
            mIsLoad = true;
        }


        /// <summary>
        /// Rebuilds the analytic event list from mEventInfos and tries to keep the selection by row
        /// position, not by entry.
        /// </summary>
        private void updateEventGui()
        {
            SuspendLayout();
            //清除沒用的 event info
            int i;
            // Drops entries whose engine no longer resolves. addEventListViewItem skips such
            // entries, so without this step rows and mEventInfos would fall out of step. The i--
            // re-checks the index that the next entry shifted into after the removal.
            for (i = 0; i < mEventInfos.Count; i++)
            {
                int engId = mEventInfos[i].mEngId;
                if (mVideoAnalyticManager.GetSiteInfoExItem(engId) == null)
                {
                    mEventInfos.Remove(mEventInfos[i]);
                    i--;
                }
            }

            int currentIdx = -1;
            if (mEventListView.SelectedIndices.Count > 0)
            {
                currentIdx = mEventListView.SelectedIndices[0];
            }

            // Clearing and re-adding also recreates every row button, so each button's Tag always
            // matches its current row index.
            mEventListView.Items.Clear();
            for (i = 0; i < mEventInfos.Count; i++)
            {
                this.addEventListViewItem(mEventInfos[i]);
            }

            // Restores the previous selected index only if it still exists. For example, if row 3
            // was selected and pruning leaves 2 rows, nothing stays selected.
            if (currentIdx >= 0 && currentIdx < mEventListView.Items.Count)
            {
                mEventListView.SelectedIndices.Clear();
                mEventListView.SelectedIndices.Add(currentIdx);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Same rebuild as updateEventGui, but with no pruning. Entries whose engine does not
        /// resolve stay in mEngineEventInfos and are simply not drawn.
        /// </summary>
        private void updateEngineEventGui()
        {
            SuspendLayout();
            int currentIdx = -1;
            if (mEngineEventListView.SelectedIndices.Count > 0)
            {
                currentIdx = mEngineEventListView.SelectedIndices[0];
            }

            mEngineEventListView.Items.Clear();
            for (int i = 0; i < mEngineEventInfos.Count; i++)
            {
                addEngineEventListViewItem(mEngineEventInfos[i]);
            }

            if (currentIdx >= 0 && currentIdx < mEngineEventListView.Items.Count)
            {
                mEngineEventListView.SelectedIndices.Clear();
                mEngineEventListView.SelectedIndices.Add(currentIdx);
            }

            ResumeLayout();
        }

        /// <summary>
        /// Appends one row for an alarm entry. It returns without adding anything if the engine has
        /// no site info.
        /// </summary>
        private void addEventListViewItem(EventInfo info)
        {
            VideoAnalyticsManager.SiteInfoExItem si = mVideoAnalyticManager.GetSiteInfoExItem(info.mEngId);
            if (si == null)
            {
                return;
            }

            EXListViewItem item = new EXListViewItem("");
            item.Tag = info.mEngId;

            Font fnt = null;
            if (info.mIsRead)
            {
                fnt = new Font(mEventListView.Font, FontStyle.Italic);
            }
            else
            {
                // Unread entries are bold. The font is applied to every subitem after all columns
                // are filled.
                fnt = new Font(mEventListView.Font, FontStyle.Bold);
            }

            //Status
            int statusIdx = 0;
            string statusStr = "";
            switch (info.mStatus)
            {
                // The image index follows the key order set in InitializeComponent: 2 for
                // triggered, 1 for reset, and 0 for any other status, which is labeled Normal.
                case FenriNia.FenriNia.EventStatus.EVENT_TRIGGERED:
                    statusIdx = 2;
                    statusStr = LangTranslationLib.LangTranslator.Translate("Triggered");
                    break;
                case FenriNia.FenriNia.EventStatus.EVENT_RESET:
                    statusIdx = 1;
                    statusStr = LangTranslationLib.LangTranslator.Translate("Reset");
                    break;
                default:
                    statusIdx = 0;
                    statusStr = LangTranslationLib.LangTranslator.Translate("Normal");
                    break;
            }
            System.Collections.ArrayList icons_col2 = new System.Collections.ArrayList();
            icons_col2.Add(mStatusImgList.Images[statusIdx]);
            // The subitem text is the image index as a string, for example "2" for a triggered
            // alarm.
            EXMultipleImagesListViewSubItem subitem_col2 = new EXMultipleImagesListViewSubItem(icons_col2, statusIdx.ToString());

            item.SubItems.Add(subitem_col2);
            item.SubItems.Add(statusStr);

            //Type
            string typeStr = "-";
            // Event types not listed here keep the placeholder "-".
            switch (info.mType)
            {
                case FenriNia.FenriNia.EventTypes.TYPE_FLOW:
                    typeStr = LangTranslationLib.LangTranslator.Translate("Flow Analysis");
                    break;
                case FenriNia.FenriNia.EventTypes.TYPE_INTRUSION:
                    typeStr = LangTranslationLib.LangTranslator.Translate("Intrusion");
                    break;
                case FenriNia.FenriNia.EventTypes.TYPE_LOITER:
                    typeStr = LangTranslationLib.LangTranslator.Translate("Loitering");
                    break;
                case FenriNia.FenriNia.EventTypes.TYPE_MISSING:
                    typeStr = LangTranslationLib.LangTranslator.Translate("Unattended/missing object");
                    break;
                case FenriNia.FenriNia.EventTypes.TYPE_TAMPER:
                    typeStr = LangTranslationLib.LangTranslator.Translate("Tamper");
                    break;
            }
            item.SubItems.Add(typeStr);

            //find site info
            SiteInfoItem siteInfo = si.SiteInfo;
            SiteObj siteObj = null;
            if (siteInfo != null)
            {
                siteObj = mSiteTreeViewManager.GetSiteObjectBySerialNumber(siteInfo.mSerial);
            }

            // Fallbacks used when no site object matches the serial: group "-", the raw serial as
            // site name, and a translated "Cam " plus the camera ID.
            string company = "-";
            string siteName = siteInfo.mSerial;
            string camName = LangTranslationLib.LangTranslator.Translate("Cam ") + siteInfo.mCamId;
            // Items.Count before the Add below equals this row's index. It is stored in each
            // button's Tag so a click can find its row.
            int idx = mEventListView.Items.Count;
            if (siteObj != null)
            {
                company = mSiteTreeViewManager.GetCompanyByCustomerId(siteObj.CustomerID);
                siteName = siteObj.Name;
                camName = mSiteTreeViewManager.GetCameraName(siteObj.SiteID, siteInfo.mCamId);
            }
            item.SubItems.Add(new EXListViewSubItem(company));
            item.SubItems.Add(new EXListViewSubItem(siteName));
            item.SubItems.Add(new EXListViewSubItem(camName));

            //Time
            item.SubItems.Add(new EXListViewSubItem(info.mTime.ToString()));

            //Live
            EXControlListViewSubItem col9 = new EXControlListViewSubItem();
            Button liveBtn = new Button();
            liveBtn.Tag = idx;
            liveBtn.Enabled = true;
            liveBtn.Height = 50;
            liveBtn.Text = LangTranslationLib.LangTranslator.Translate("Live");
            liveBtn.Click += new EventHandler(liveBtn_Click);

            item.SubItems.Add(col9);

            mEventListView.AddControlToSubItem(liveBtn, col9);

            //Playback
            EXControlListViewSubItem col10 = new EXControlListViewSubItem();
            Button palyBtn = new Button();
            palyBtn.Tag = idx;
            palyBtn.Enabled = true;
            palyBtn.Height = 50;
            palyBtn.Text = LangTranslationLib.LangTranslator.Translate("Playback");
            palyBtn.Click += new EventHandler(playbackBtn_Click);

            item.SubItems.Add(col10);

            mEventListView.AddControlToSubItem(palyBtn, col10);


            for (int i = 0; i < item.SubItems.Count; i++)
            {
                item.SubItems[i].Font = fnt;
            }
            mEventListView.Items.Add(item);
        }

        /// <summary>
        /// Appends one row for an engine error entry. If the engine has no site info, the row is
        /// built but never added, and the method returns early.
        /// </summary>
        private void addEngineEventListViewItem(EngineEventInfo info)
        {
            EXListViewItem item = new EXListViewItem("");
            item.Tag = info.mEngId;

            Font fnt = null;
            if (info.mIsRead)
            {
                fnt = new Font(mEventListView.Font, FontStyle.Italic);
            }
            else
            {
                fnt = new Font(mEventListView.Font, FontStyle.Bold);
            }

            //Status

            string statusStr = LangTranslationLib.LangTranslator.Translate("No Error");
            switch (info.mErrorCode)
            {
                case ErrorCode.kLowFrameRate:
                    statusStr = LangTranslationLib.LangTranslator.Translate("Low frame rate");
                    break;
                case ErrorCode.kSiteInvalidPwd:
                    statusStr = LangTranslationLib.LangTranslator.Translate("Invalid username or password");
                    break;
                case ErrorCode.kSiteNotFound:
                    statusStr = LangTranslationLib.LangTranslator.Translate("Site not found");
                    break;
                case ErrorCode.kNoError:
                    break;
                default:
                    // Codes above kNoError show "Error (n)". Codes below it are shifted by 10000
                    // and shown as "Disconnected (n)", so -9995 is displayed as "Disconnected
                    // (5)".
                    if (info.mErrorCode > ErrorCode.kNoError)
                    {
                        statusStr = LangTranslationLib.LangTranslator.Translate(string.Format("Error ({0})", (int)info.mErrorCode));
                    }
                    else
                    {
                        int errCode = (int)info.mErrorCode + 10000;
                        statusStr = LangTranslationLib.LangTranslator.Translate(string.Format("Disconnected ({0})", errCode));
                    }
                    break;

            }

            // Any code at or above kNoError uses image 0 of mEngineStatusImgList. Codes below it
            // use image 1.
            int statusIdx = (info.mErrorCode >= ErrorCode.kNoError ? 0 : 1);
            System.Collections.ArrayList icons_col2 = new System.Collections.ArrayList();
            icons_col2.Add(mEngineStatusImgList.Images[statusIdx]);
            EXMultipleImagesListViewSubItem subitem_col2 = new EXMultipleImagesListViewSubItem(icons_col2, statusIdx.ToString());

            item.SubItems.Add(subitem_col2);
            item.SubItems.Add(statusStr);

            //find site info
            VideoAnalyticsManager.SiteInfoExItem si = mVideoAnalyticManager.GetSiteInfoExItem(info.mEngId);
            if (si == null)
            {
                return;
            }
            SiteInfoItem siteInfo = si.SiteInfo;
            SiteObj siteObj = null;
            if (siteInfo != null)
            {
                siteObj = mSiteTreeViewManager.GetSiteObjectBySerialNumber(siteInfo.mSerial);
            }

            string company = "-";
            string siteName = siteInfo.mSerial;
            string camName = LangTranslationLib.LangTranslator.Translate("Cam ") + siteInfo.mCamId;
            if (siteObj != null)
            {
                company = mSiteTreeViewManager.GetCompanyByCustomerId(siteObj.CustomerID);
                siteName = siteObj.Name;
                camName = mSiteTreeViewManager.GetCameraName(siteObj.SiteID, siteInfo.mCamId);
            }
            item.SubItems.Add(new EXListViewSubItem(company));
            item.SubItems.Add(new EXListViewSubItem(siteName));
            item.SubItems.Add(new EXListViewSubItem(camName));

            //Time
            item.SubItems.Add(new EXListViewSubItem(info.mTime.ToString()));


            EXControlListViewSubItem col9 = new EXControlListViewSubItem();
            Button viewEngSettingBtn = new Button();
            // This Tag holds an engine ID, not a row index. viewEngSettingBtn_Click maps it back
            // to a position in mEngineEventInfos.
            viewEngSettingBtn.Tag = siteInfo.mEngId;
            viewEngSettingBtn.Enabled = true;
            viewEngSettingBtn.Height = 50;
            viewEngSettingBtn.Text = LangTranslationLib.LangTranslator.Translate("View Setting/Log");
            viewEngSettingBtn.Click += new EventHandler(viewEngSettingBtn_Click);

            item.SubItems.Add(col9);

            mEngineEventListView.AddControlToSubItem(viewEngSettingBtn, col9);


            for (int i = 0; i < item.SubItems.Count; i++)
            {
                item.SubItems[i].Font = fnt;
            }
            mEngineEventListView.Items.Add(item);
        }

        /// <summary>
        /// The Tag is the row index set when the row was built. The row is selected first because
        /// viewSelectedVideo works from the current selection.
        /// </summary>
        private void liveBtn_Click(object sender, EventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            if (idx >= 0)
            {
                mEventListView.SelectedIndices.Clear();
                mEventListView.SelectedIndices.Add(idx);
                viewSelectedVideo();
            }
        }

        /// <summary>
        /// Selects the row and passes the same index straight to playbackVideo, which reads
        /// mEventInfos at that position.
        /// </summary>
        private void playbackBtn_Click(object sender, EventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            if (idx >= 0)
            {
                mEventListView.SelectedIndices.Clear();
                mEventListView.SelectedIndices.Add(idx);
                playbackVideo(idx);
            }
        }

        private void mEventListView_DoubleClick(object sender, EventArgs e)
        {
            viewSelectedVideo();
        }

        /// <summary>
        /// Returns false when nothing is selected or the selected row has no matching entry.
        /// Otherwise it marks the entry read and redraws, with the selection restored by index,
        /// then raises mOnViewVideoCallback. It returns true whether or not a handler or site was
        /// found.
        /// </summary>
        private bool viewSelectedVideo()
        {
            if (mEventListView.SelectedItems.Count <= 0) return false;

            int idx = mEventListView.SelectedIndices[0];
            // Row index and mEventInfos index are the same because updateEventGui prunes
            // unresolved entries before drawing.
            if (idx >= mEventInfos.Count) return false;

            EventInfo info = mEventInfos[idx];
            if (info != null)
            {
                info.mIsRead = true;
            }

            // The redraw happens before the callback, so the row already shows as read when the
            // handler runs.
            updateEventGui();

            if (mOnViewVideoCallback != null)
            {
                //find site obj
                VideoAnalyticsManager.SiteInfoExItem si = mVideoAnalyticManager.GetSiteInfoExItem(info.mEngId);
                if (si != null)
                {
                    SiteInfoItem siteInfo = si.SiteInfo;
                    if (siteInfo != null)
                    {
                        SiteObj siteObj = mSiteTreeViewManager.GetSiteObjectBySerialNumber(siteInfo.mSerial);
                        mOnViewVideoCallback(siteObj.SiteID, siteInfo.mCamId);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same flow as viewSelectedVideo, but it raises the playback event with the entry's stored
        /// time. idx must be a valid index into mEventInfos.
        /// </summary>
        private void playbackVideo(int idx)
        {
            EventInfo info = mEventInfos[idx];
            if (info != null)
            {
                info.mIsRead = true;
            }

            updateEventGui();

            if (mOnViewPlaybackCallback != null)
            {
                //find site obj
                VideoAnalyticsManager.SiteInfoExItem si = mVideoAnalyticManager.GetSiteInfoExItem(info.mEngId);
                if (si != null)
                {
                    SiteInfoItem siteInfo = si.SiteInfo;
                    if (siteInfo != null)
                    {
                        DateTime time = info.mTime;
                        SiteObj siteObj = mSiteTreeViewManager.GetSiteObjectBySerialNumber(siteInfo.mSerial);
                        mOnViewPlaybackCallback(siteObj.SiteID, siteInfo.mCamId, time);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the position of the engine's entry in mEngineEventInfos, selects that row index in
        /// the list, and opens its settings. If the engine ID is not in the list, nothing happens.
        /// </summary>
        private void viewEngSettingBtn_Click(object sender, EventArgs e)
        {
            int engId = (int)((Button)sender).Tag;
            int idx = -1;

            // The loop has no break, so it keeps the last match. updateEngineEvent keeps one entry
            // per engine, so there is only one match.
            for (int i = 0; i < mEngineEventInfos.Count; i++)
            {
                if (mEngineEventInfos[i].mEngId == engId)
                {
                    idx = i;
                }
            }

            if (idx >= 0)
            {
                mEngineEventListView.SelectedIndices.Clear();
                mEngineEventListView.SelectedIndices.Add(idx);
                viewSelectedSetting();
            }
        }

        private void mEngineEventListView_DoubleClick(object sender, EventArgs e)
        {
            viewSelectedSetting();
        }

        /// <summary>
        /// Reads the engine ID from the selected row's Tag rather than its position, finds and
        /// marks that entry read, redraws, then raises mOnViewSettingCallback. It returns false
        /// only when nothing is selected.
        /// </summary>
        private bool viewSelectedSetting()
        {
            if (mEngineEventListView.SelectedIndices.Count <= 0) return false;

            int engId = (int)mEngineEventListView.SelectedItems[0].Tag;
            EngineEventInfo info = null;

            for (int i = 0; i < mEngineEventInfos.Count; i++)
            {
                if (mEngineEventInfos[i].mEngId == engId)
                {
                    info = mEngineEventInfos[i];
                    break;
                }
            }


            if (info != null)
            {
                info.mIsRead = true;
            }

            updateEngineEventGui();

            if (mOnViewSettingCallback != null)
            {
                //find site obj
                SiteInfoItem siteInfo = mVideoAnalyticManager.GetSiteInfoExItem(engId).SiteInfo;
                if (siteInfo != null)
                {
                    SiteObj siteObj = mSiteTreeViewManager.GetSiteObjectBySerialNumber(siteInfo.mSerial);
                    mOnViewSettingCallback(siteObj.SiteID, siteInfo.mEngId, siteInfo.mCamId);
                }
            }

            return true;
        }


        /// <summary>
        /// Forwards the close button to mOnViewClose, if a handler is attached.
        /// </summary>
        private void mCloseBtn_Click(object sender, EventArgs e)
        {
            if (mOnViewClose != null)
            {
                mOnViewClose();
            }
        }

        /// <summary>
        /// Forwards the event log button to mOnViewEventLogCallback, if a handler is attached.
        /// </summary>
        private void mEventLogBtn_Click(object sender, EventArgs e)
        {
            if (mOnViewEventLogCallback != null)
            {
                mOnViewEventLogCallback();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns both image lists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The SetKeyName order in both image lists fixes the indices used when
        /// rows are built: 0, 1, 2 for analytic status and 0, 1 for engine status.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyticAlarmStatusPage));
            this.mEventListContainer = new System.Windows.Forms.Panel();
            this.mStatusImgList = new System.Windows.Forms.ImageList(this.components);
            this.mEventLogBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mCloseBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.mEngineEventListContainer = new System.Windows.Forms.Panel();
            this.mEngineStatusImgList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // mEventListContainer
            // 
            this.mEventListContainer.Location = new System.Drawing.Point(3, 34);
            this.mEventListContainer.Name = "mEventListContainer";
            this.mEventListContainer.Size = new System.Drawing.Size(816, 230);
            this.mEventListContainer.TabIndex = 0;
            // 
            // mStatusImgList
            // 
            this.mStatusImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mStatusImgList.ImageStream")));
            this.mStatusImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.mStatusImgList.Images.SetKeyName(0, "AnalyticAlarm.png");
            this.mStatusImgList.Images.SetKeyName(1, "AnalyticAlarm_lightgreen.png");
            this.mStatusImgList.Images.SetKeyName(2, "AnalyticAlarm_red.png");
            // 
            // mEventLogBtn
            // 
            this.mEventLogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mEventLogBtn.Location = new System.Drawing.Point(675, 270);
            this.mEventLogBtn.Name = "mEventLogBtn";
            this.mEventLogBtn.Size = new System.Drawing.Size(144, 23);
            this.mEventLogBtn.TabIndex = 1;
            this.mEventLogBtn.Text = "View Event Log";
            this.mEventLogBtn.UseVisualStyleBackColor = true;
            this.mEventLogBtn.Click += new System.EventHandler(this.mEventLogBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Analytic Event:";
            // 
            // mCloseBtn
            // 
            this.mCloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCloseBtn.Image = ((System.Drawing.Image)(resources.GetObject("mCloseBtn.Image")));
            this.mCloseBtn.Location = new System.Drawing.Point(791, 0);
            this.mCloseBtn.Name = "mCloseBtn";
            this.mCloseBtn.Size = new System.Drawing.Size(28, 28);
            this.mCloseBtn.TabIndex = 3;
            this.mCloseBtn.UseVisualStyleBackColor = true;
            this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 298);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Engine Event:";
            // 
            // mEngineEventListContainer
            // 
            this.mEngineEventListContainer.Location = new System.Drawing.Point(3, 317);
            this.mEngineEventListContainer.Name = "mEngineEventListContainer";
            this.mEngineEventListContainer.Size = new System.Drawing.Size(816, 101);
            this.mEngineEventListContainer.TabIndex = 5;
            // 
            // mEngineStatusImgList
            // 
            this.mEngineStatusImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mEngineStatusImgList.ImageStream")));
            this.mEngineStatusImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.mEngineStatusImgList.Images.SetKeyName(0, "ok.png");
            this.mEngineStatusImgList.Images.SetKeyName(1, "error.png");
            // 
            // AnalyticAlarmStatusPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mEngineEventListContainer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mCloseBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mEventLogBtn);
            this.Controls.Add(this.mEventListContainer);
            this.Name = "AnalyticAlarmStatusPage";
            this.Size = new System.Drawing.Size(826, 430);
            this.Load += new System.EventHandler(this.AnalyticEventCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
