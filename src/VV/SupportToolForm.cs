/*
 * Support panel that sends SQL text from queryTxtBox through the information client, shows the
 * returned table in a list view, and raises events for test actions that the hosting code
 * performs. Most buttons put a fixed select statement in the text box and send it, so the last
 * query stays visible and can be edited and resent with the query button. Results reach the form
 * only through its handler on the client's SQL data event. That handler is attached while the form
 * is visible and detached while it is hidden. Closing the window only hides it, so the same
 * instance lasts for the session. A checkbox also keeps a debug mode bit mask, which is passed to
 * subscribers together with a frame count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IC;
using System.Data;

namespace VV
{
    public partial class SupportToolForm : Form
    {
        IC.VVInfoClient m_ic;  //Connection manager
        /// <summary>
        /// These events let the owner of the form carry out each test. Each click raises its event
        /// only when something is subscribed, and does nothing otherwise.
        /// </summary>
        public event ShowBroadcastMsgFormEvent OnShowBroadcastMsgFormEvent;
        public event UpdateNXREvent OnUpdateNXREvent;
        public event UpdateNXRStatusEvent OnUpdateNXRStatusEvent;
        public event SiteCheckInfoEvent OnSiteCheckInfoEvent;
        public event StartTestVideoSettings OnStartTestVideoSettings;
        public event ShowPlaybackExtraInfoEvent OnShowPlaybackExtraInfoEvent;
        public event ShowPeopleCountingEvent OnShowPeopleCountingEvent;
        public event TestSureRECSettings OnTestSureRECSettings;
        public event AutoClearEvent OnAutoClearEvent;
        public event DebugModeEvent OnDebugModeEvent;
        /// <summary>
        /// Holds the block allocated by the large-memory test so it stays reachable.
        /// </summary>
        private byte[] m_testMemory;

        /// <summary>
        /// Bit mask of debug modes; bit 0 follows the connection and frame test checkbox.
        /// </summary>
        private uint m_debugMode = 0x0;

        public delegate void ShowBroadcastMsgFormEvent(object sender);
        public delegate void UpdateNXREvent(object sender);
        public delegate void UpdateNXRStatusEvent(object sender);
        public delegate void SiteCheckInfoEvent(object sender);
        public delegate void StartTestVideoSettings(int value);
        public delegate void ShowPlaybackExtraInfoEvent(object sender);
        public delegate void ShowPeopleCountingEvent(object sender);
        public delegate void TestSureRECSettings();
        public delegate void AutoClearEvent();
        public delegate void DebugModeEvent(uint mode,bool enabled, object option);
        public SupportToolForm(IC.VVInfoClient ic)
        {
            InitializeComponent();
            this.m_ic = ic;
        }

        /// <summary>
        /// Hands the SQL text to m_ic as typed. The form shows a result only while its handler on
        /// OnSupportToolSQLDataReceivedEvent is attached, which is only while the form is visible.
        /// </summary>
        public void GetResultSupportToolSQL(string sql)
        {
             m_ic.GetResultSupportToolSQL(sql);
         }

        //Event handler
        private void m_ic_OnSupportToolSQLDataReceivedEvent(object sender, DataSet ds)
        {
            // A null DataSet is ignored, which leaves the previous result on screen.
            if (ds != null)
            {
                ShowDataQueryResult(ds);
            }
        }
  
        private void queryBtn_Click(object sender, EventArgs e)
        {
             GetResultSupportToolSQL(queryTxtBox.Text);
        }

        /// <summary>
        /// Rebuilds dataListView from the first table. It makes one column per table column and one
        /// item per row, with column 0 as the item text and the rest as subitems.
        /// </summary>
        public void ShowDataQueryResult(DataSet ds)
        {
            try
            {
                // Clear drops the old columns as well as the items, so an empty result leaves the
                // list blank with no headers.
                dataListView.Clear();
                int fieldCount, colCount;
                fieldCount = ds.Tables[0].Rows.Count;
                colCount = ds.Tables[0].Columns.Count;

                // Example: a table of 2 rows and 3 columns gives 3 headers and 2 items, each with
                // 2 subitems after its text.
                if (fieldCount > 0 && colCount > 0)
                {
                    ColumnHeader[] headers = new ColumnHeader[colCount];
                    for (int i = 0; i < colCount; i++)
                    {
                        headers[i] = new ColumnHeader();
                        headers[i].Text = ds.Tables[0].Columns[i].ColumnName;
                    }

                    dataListView.Columns.AddRange(headers);

                    for (int i = 0; i < fieldCount; i++)
                    {
                        ListViewItem item = new ListViewItem();
                        for (int j = 0; j < colCount; j++)
                        {
                            if (j == 0)
                            {
                                item.Text = ds.Tables[0].Rows[i][0].ToString();
                            }
                            else
                            {
                                ListViewItem.ListViewSubItem s = new ListViewItem.ListViewSubItem(item, ds.Tables[0].Rows[i][j].ToString());
                                item.SubItems.Add(s);
                            }
                        }
                        dataListView.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // A DataSet with no tables fails at Tables[0] and lands here, where it is shown in
                // a message box rather than thrown.
                MessageBox.Show(ex.Message);
            }
        }

        private void querySiteBtn_Click(object sender, EventArgs e)
        {
            // Preset queries fill the box before sending, so the query that produced the list
            // stays visible and editable.
            queryTxtBox.Text = "select * from site;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void queryServerBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from server;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void queryAccessCtrlBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from access_ctrl;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void queryUserInfoBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from userinfo;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void SupportToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an application exit call or a Windows shutdown lets the form close. Any other
            // close, such as the window's close box, is cancelled and the form is hidden, which
            // also detaches the SQL handler.
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            this.Visible = false;
        }

        /// <summary>
        /// Shows comma-separated data. colString gives the headers, and each data string becomes
        /// one item, split on commas, with the first field as its text. Example: "Name,Count" with
        /// {"cam1,3"} shows columns Name and Count and one item cam1 with subitem 3. A field that
        /// contains a comma is split as well.
        /// </summary>
        public void ShowToolsResult(String colString, String[] data)
        {
            try
            {
                resultListView.Clear();
                int fieldCount, colCount;
                fieldCount = data.Length;
                String[] cols = colString.Split(',');
                // Split always returns at least one element, so colCount is never 0 here. An empty
                // data array leaves the list cleared and without headers.
                colCount = cols.Length;

                if (fieldCount > 0 && colCount > 0)
                {
                    ColumnHeader[] headers = new ColumnHeader[colCount];
                    for (int i = 0; i < colCount; i++)
                    {
                        headers[i] = new ColumnHeader();
                        headers[i].Text = cols[i];
                    }

                    resultListView.Columns.AddRange(headers);

                    for (int i = 0; i < fieldCount; i++)
                    {
                        String[] fields = data[i].Split(',');

                        ListViewItem item = new ListViewItem(fields);
                        resultListView.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null colString or data throws inside the try and is shown as a message.
                MessageBox.Show(ex.Message);
            }
        }


        private void connectionBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from access_ctrl";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void showDebugLogBtn_Click(object sender, EventArgs e)
        {
        }


        private void patrolBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from PatrolSchedule";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void patrolViewListBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from PatrolViewList";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void patrolAutoRunBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from PatrolEnableSetting";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void cameraBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from Camera";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void cameraAccessCtrlBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from CameraAccess_Ctrl";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void groupViewViewBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from GroupVideoView";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void bookMarkBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from Bookmark";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void NXRRecordSettingBtn_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from NXRRecSetting";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        //Event handler
        private void SupportToolForm_VisibleChanged(object sender, EventArgs e)
        {
            // Attaching only while visible keeps a hidden form from rebuilding its list. Each show
            // adds one handler and each hide removes one, so the two stay paired.
            if (this.Visible)
            {
                m_ic.OnSupportToolSQLDataReceivedEvent += new IC.VVInfoClient.SupportToolSQLDataReceivedEvent(m_ic_OnSupportToolSQLDataReceivedEvent);
            }
            else
            {
                m_ic.OnSupportToolSQLDataReceivedEvent -= new IC.VVInfoClient.SupportToolSQLDataReceivedEvent(m_ic_OnSupportToolSQLDataReceivedEvent);
            }
        }

        private void sendTestBroadcastMsgBtn_Click(object sender, EventArgs e)
        {
            if (OnShowBroadcastMsgFormEvent != null)
            {
                OnShowBroadcastMsgFormEvent.Invoke(this);
            }
        }

        private void button_showTable_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "SELECT * FROM information_schema.Tables";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void button_siteMatrix_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from siteMATRIX";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void button_matrixVideoview_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from matrixVideoView";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void button_MatrixProperties_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from siteMatrixProperties";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void button_matrixEnable_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from siteMatrixSetting";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void showSchemaBtn_Click(object sender, EventArgs e)
        {
            // Only fills the box; nothing is sent until the query button is pressed.
            queryTxtBox.Text = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE  TABLE_NAME = 'xxxxxxxx' ORDER BY ORDINAL_POSITION";
        }

        private void btnUpdateNXR_Click(object sender, EventArgs e)
        {
            if (OnUpdateNXREvent != null)
            {
                OnUpdateNXREvent.Invoke(this);
            }
        }

        private void btnNxrSiteRecSettings_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from NXRSiteRecSettings;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void btnVersion_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from Version;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void btnNXRScheduleRecord_Click(object sender, EventArgs e)
        {
            queryTxtBox.Text = "select * from NXRScheduleRecord;";
            GetResultSupportToolSQL(queryTxtBox.Text);
        }

        private void btnGetAllStatus_Click(object sender, EventArgs e)
        {
            if (OnUpdateNXRStatusEvent != null)
            {
                OnUpdateNXRStatusEvent.Invoke(this);
            }
        }

        private void btnSiteCheckInfo_Click(object sender, EventArgs e)
        {
            if (OnSiteCheckInfoEvent != null)
            {
                OnSiteCheckInfoEvent.Invoke(this);
            }
        }

        private void buttonStartTest_Click(object sender, EventArgs e)
        {
            if (OnStartTestVideoSettings != null)
            {
                // The cast truncates the decimal value toward zero.
                OnStartTestVideoSettings.Invoke((int)this.VideoSettingTestNumericUpDown.Value);
            }
        }

        private void btnShowPlaybackExtraInfo_Click(object sender, EventArgs e)
        {
            if (OnShowPlaybackExtraInfoEvent != null)
            {
                OnShowPlaybackExtraInfoEvent.Invoke(this);
            }
        }

        private void btnShowCountingViewer_Click(object sender, EventArgs e)
        {
            if (OnShowPeopleCountingEvent != null)
            {
                OnShowPeopleCountingEvent.Invoke(this);
            }
        }

        private void btnTestUseLargeMemory_Click(object sender, EventArgs e)
        {
            // 0x20000000 bytes is 512 MiB. Each click allocates a new block and drops the last one
            // for collection.
            this.m_testMemory = new byte[0x20000000];
        }

        private void buttonSureREC_Click(object sender, EventArgs e)
        {
            if (OnTestSureRECSettings != null)
                OnTestSureRECSettings.Invoke();
        }

        private void btnAutoClearEvent_Click(object sender, EventArgs e)
        {
            if (OnAutoClearEvent != null)
                OnAutoClearEvent.Invoke();
        }

        private void checkBoxConnectionAndFrameTest_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxConnectionAndFrameTest.Checked)
            {
                // Sets bit 0.
                this.m_debugMode |= 0x01;
            }
            else
            {
                // Masking with 0xFE clears bit 0 and keeps bits 1 to 7.
                this.m_debugMode &= 0xFE;
            }

            // Subscribers get the whole mask, whether this checkbox is on, and the minimum frame
            // count as the boxed decimal from numericUpDownAtLeastFrame.
            if (this.OnDebugModeEvent != null)
                this.OnDebugModeEvent(this.m_debugMode, this.checkBoxConnectionAndFrameTest.Checked, this.numericUpDownAtLeastFrame.Value);
        }

        /// <summary>
        /// Reads the checkbox at call time, so callers see its current state rather than the one
        /// last sent through OnDebugModeEvent.
        /// </summary>
        public bool GetIsPatrolFrameCountMode()
        {
            return this.checkBoxConnectionAndFrameTest.Checked;
        }

        public int GetFrameCountAtLeast()
        {
            // The cast truncates the decimal toward zero.
            return (int)this.numericUpDownAtLeastFrame.Value;
        }
    }
}
