/*
 * Log lines raised by the writer object are shown in a list view, and the filter settings set in
 * the form are pushed back to that writer. The writer's event handler only enqueues lines under
 * m_lockAddQueue. The form's timer drains that queue on the UI thread and inserts each line
 * through UpdateAsyncLogWriterListView. Visibility controls the whole pipeline: it gates
 * enqueuing, starts and stops the timer and resets the pause flag, and a user close hides the form
 * instead of destroying it. The level combo and the type checkboxes are built from the writer's
 * two filter enums and write each change back to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MelveTix
{
    /// <summary>
    /// Debug window listing log lines newest-first, capped at MAX_NUM_OF_ITEM_TO_DISPLAY rows.
    /// Lines are buffered in a queue and moved into the list on a 1-second timer.
    /// </summary>
    public class AsyncLogWriterForm : Form
    {
        /// <summary>
        /// The same cap limits both how many lines the writer handler will queue and how many rows
        /// the list view keeps.
        /// </summary>
        private const int MAX_NUM_OF_ITEM_TO_DISPLAY = 500;
        private IContainer components;
        private ListView asyncLogWriterListView;
        private ColumnHeader columnHeader1;
        private Button clearBtn;
        private Button pauseBtn;
        private Panel controlPanel;
        private TableLayoutPanel mainTableLayoutPanel;
        private Button showEventInfoBtn;
        private Button showLiveConnectionInfoBtn;
        private Button showDialbackInfoBtn;
        private Button gcBtn;
        private Button showConnectionStatusBtn;
        private Button resetConnectionStatus;
        private Button showComPortDataBtn;
        private Panel panelFilter;
        private FlowLayoutPanel flowLayoutPanelFilter;
        private ComboBox comboBoxFilterLevel;

        /// <summary>
        /// Each of the six info buttons raises this with its own fixed index. gcBtn raises nothing
        /// and calls GC.Collect itself.
        /// </summary>
        public delegate void CustomDebugFunctionEvent(object sender, int functionIndex);
        public event CustomDebugFunctionEvent OnCustomDebugFunctionEvent;

        /// <summary>
        /// When this is false, UpdateAsyncLogWriterListView throws away each dequeued line. The
        /// pause button toggles it, and VisibleChanged sets it to the current visibility.
        /// </summary>
        private bool m_needToUpdateGUI = true;
        private AsyncLogWriterThread m_aysncLogWriterThread;
        /// <summary>
        /// This is a non-generic queue, so the drain casts each item back to string. The capacity
        /// passed in the constructor is only an initial size, and the enqueue test is what enforces
        /// the cap.
        /// </summary>
        private Queue m_textQ;
        private Timer m_drawTextTimer;
        /// <summary>
        /// This object guards m_textQ. The producer handler, the drain loop and
        /// UpdateAsyncLogWriterListView all lock on it.
        /// </summary>
        private object m_lockAddQueue = new object();
        /// <summary>
        /// There is one box per DebugFilterTypes member, and the box at index i controls flag 1
        /// &lt;&lt; i.
        /// </summary>
        private CheckBox[] m_checkBoxItem;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.asyncLogWriterListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.clearBtn = new System.Windows.Forms.Button();
            this.pauseBtn = new System.Windows.Forms.Button();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.showComPortDataBtn = new System.Windows.Forms.Button();
            this.resetConnectionStatus = new System.Windows.Forms.Button();
            this.showConnectionStatusBtn = new System.Windows.Forms.Button();
            this.gcBtn = new System.Windows.Forms.Button();
            this.showDialbackInfoBtn = new System.Windows.Forms.Button();
            this.showEventInfoBtn = new System.Windows.Forms.Button();
            this.showLiveConnectionInfoBtn = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.flowLayoutPanelFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxFilterLevel = new System.Windows.Forms.ComboBox();
            this.controlPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.flowLayoutPanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // asyncLogWriterListView
            // 
            this.asyncLogWriterListView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.asyncLogWriterListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.asyncLogWriterListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asyncLogWriterListView.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.asyncLogWriterListView.FullRowSelect = true;
            this.asyncLogWriterListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.asyncLogWriterListView.Location = new System.Drawing.Point(3, 67);
            this.asyncLogWriterListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asyncLogWriterListView.MultiSelect = false;
            this.asyncLogWriterListView.Name = "asyncLogWriterListView";
            this.asyncLogWriterListView.Size = new System.Drawing.Size(948, 384);
            this.asyncLogWriterListView.TabIndex = 1;
            this.asyncLogWriterListView.UseCompatibleStateImageBehavior = false;
            this.asyncLogWriterListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Log";
            this.columnHeader1.Width = 942;
            // 
            // clearBtn
            // 
            this.clearBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.clearBtn.Location = new System.Drawing.Point(845, 0);
            this.clearBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(50, 55);
            this.clearBtn.TabIndex = 2;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // pauseBtn
            // 
            this.pauseBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pauseBtn.Location = new System.Drawing.Point(895, 0);
            this.pauseBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pauseBtn.Name = "pauseBtn";
            this.pauseBtn.Size = new System.Drawing.Size(53, 55);
            this.pauseBtn.TabIndex = 3;
            this.pauseBtn.Text = "Pause";
            this.pauseBtn.UseVisualStyleBackColor = true;
            this.pauseBtn.Click += new System.EventHandler(this.pauseBtn_Click);
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.showComPortDataBtn);
            this.controlPanel.Controls.Add(this.resetConnectionStatus);
            this.controlPanel.Controls.Add(this.showConnectionStatusBtn);
            this.controlPanel.Controls.Add(this.gcBtn);
            this.controlPanel.Controls.Add(this.showDialbackInfoBtn);
            this.controlPanel.Controls.Add(this.showEventInfoBtn);
            this.controlPanel.Controls.Add(this.showLiveConnectionInfoBtn);
            this.controlPanel.Controls.Add(this.clearBtn);
            this.controlPanel.Controls.Add(this.pauseBtn);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanel.Location = new System.Drawing.Point(3, 4);
            this.controlPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(948, 55);
            this.controlPanel.TabIndex = 0;
            // 
            // showComPortDataBtn
            // 
            this.showComPortDataBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.showComPortDataBtn.Location = new System.Drawing.Point(391, 0);
            this.showComPortDataBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showComPortDataBtn.Name = "showComPortDataBtn";
            this.showComPortDataBtn.Size = new System.Drawing.Size(113, 55);
            this.showComPortDataBtn.TabIndex = 11;
            this.showComPortDataBtn.Text = "Com port data";
            this.showComPortDataBtn.UseVisualStyleBackColor = true;
            this.showComPortDataBtn.Click += new System.EventHandler(this.showComPortDataBtn_Click);
            // 
            // resetConnectionStatus
            // 
            this.resetConnectionStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.resetConnectionStatus.Location = new System.Drawing.Point(278, 0);
            this.resetConnectionStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resetConnectionStatus.Name = "resetConnectionStatus";
            this.resetConnectionStatus.Size = new System.Drawing.Size(113, 55);
            this.resetConnectionStatus.TabIndex = 10;
            this.resetConnectionStatus.Text = "Reset all connection status";
            this.resetConnectionStatus.UseVisualStyleBackColor = true;
            this.resetConnectionStatus.Click += new System.EventHandler(this.resetConnectionStatus_Click);
            // 
            // showConnectionStatusBtn
            // 
            this.showConnectionStatusBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.showConnectionStatusBtn.Location = new System.Drawing.Point(200, 0);
            this.showConnectionStatusBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showConnectionStatusBtn.Name = "showConnectionStatusBtn";
            this.showConnectionStatusBtn.Size = new System.Drawing.Size(78, 55);
            this.showConnectionStatusBtn.TabIndex = 9;
            this.showConnectionStatusBtn.Text = "Connection status";
            this.showConnectionStatusBtn.UseVisualStyleBackColor = true;
            this.showConnectionStatusBtn.Click += new System.EventHandler(this.showConnectionStatusBtn_Click);
            // 
            // gcBtn
            // 
            this.gcBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcBtn.Location = new System.Drawing.Point(809, 0);
            this.gcBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcBtn.Name = "gcBtn";
            this.gcBtn.Size = new System.Drawing.Size(36, 55);
            this.gcBtn.TabIndex = 8;
            this.gcBtn.Text = "GC";
            this.gcBtn.UseVisualStyleBackColor = true;
            this.gcBtn.Click += new System.EventHandler(this.gcBtn_Click);
            // 
            // showDialbackInfoBtn
            // 
            this.showDialbackInfoBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.showDialbackInfoBtn.Location = new System.Drawing.Point(135, 0);
            this.showDialbackInfoBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showDialbackInfoBtn.Name = "showDialbackInfoBtn";
            this.showDialbackInfoBtn.Size = new System.Drawing.Size(65, 55);
            this.showDialbackInfoBtn.TabIndex = 7;
            this.showDialbackInfoBtn.Text = "Dialback info";
            this.showDialbackInfoBtn.UseVisualStyleBackColor = true;
            this.showDialbackInfoBtn.Click += new System.EventHandler(this.showDialbackInfoBtn_Click);
            // 
            // showEventInfoBtn
            // 
            this.showEventInfoBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.showEventInfoBtn.Location = new System.Drawing.Point(65, 0);
            this.showEventInfoBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showEventInfoBtn.Name = "showEventInfoBtn";
            this.showEventInfoBtn.Size = new System.Drawing.Size(70, 55);
            this.showEventInfoBtn.TabIndex = 6;
            this.showEventInfoBtn.Text = "Event info";
            this.showEventInfoBtn.UseVisualStyleBackColor = true;
            this.showEventInfoBtn.Click += new System.EventHandler(this.showEventInfoBtn_Click);
            // 
            // showLiveConnectionInfoBtn
            // 
            this.showLiveConnectionInfoBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.showLiveConnectionInfoBtn.Location = new System.Drawing.Point(0, 0);
            this.showLiveConnectionInfoBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showLiveConnectionInfoBtn.Name = "showLiveConnectionInfoBtn";
            this.showLiveConnectionInfoBtn.Size = new System.Drawing.Size(65, 55);
            this.showLiveConnectionInfoBtn.TabIndex = 5;
            this.showLiveConnectionInfoBtn.Text = "Live info";
            this.showLiveConnectionInfoBtn.UseVisualStyleBackColor = true;
            this.showLiveConnectionInfoBtn.Click += new System.EventHandler(this.showLiveConnectionInfoBtn_Click);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.controlPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.asyncLogWriterListView, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.panelFilter, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(954, 517);
            this.mainTableLayoutPanel.TabIndex = 2;
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.flowLayoutPanelFilter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(3, 458);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(948, 56);
            this.panelFilter.TabIndex = 2;
            // 
            // flowLayoutPanelFilter
            // 
            this.flowLayoutPanelFilter.Controls.Add(this.comboBoxFilterLevel);
            this.flowLayoutPanelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFilter.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelFilter.Name = "flowLayoutPanelFilter";
            this.flowLayoutPanelFilter.Size = new System.Drawing.Size(948, 56);
            this.flowLayoutPanelFilter.TabIndex = 0;
            // 
            // comboBoxFilterLevel
            // 
            this.comboBoxFilterLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilterLevel.FormattingEnabled = true;
            this.comboBoxFilterLevel.Location = new System.Drawing.Point(3, 3);
            this.comboBoxFilterLevel.Name = "comboBoxFilterLevel";
            this.comboBoxFilterLevel.Size = new System.Drawing.Size(130, 23);
            this.comboBoxFilterLevel.TabIndex = 0;
            // 
            // AsyncLogWriterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 517);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AsyncLogWriterForm";
            this.Text = "AsyncLogWriterForm";
            this.VisibleChanged += new System.EventHandler(this.AsyncLogWriterForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AsyncLogWriterForm_FormClosing);
            this.controlPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.flowLayoutPanelFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// InitializeComponent must run first because the filter setup adds items and boxes to its
        /// controls. The writer must exist before its current level and mask are read.
        /// </summary>
        public AsyncLogWriterForm()
        {
            InitializeComponent();
            // The queue carries lines from the writer's event handler to the timer drain, and both
            // sides share m_lockAddQueue.
            m_textQ = new Queue(MAX_NUM_OF_ITEM_TO_DISPLAY);
            // Only System.Windows.Forms is imported, so this is the WinForms timer. Its Tick runs
            // on the UI thread, which is why the drain can touch the list view directly.
            m_drawTextTimer = new Timer();
            m_drawTextTimer.Interval = 1000;
            // The timer runs only while the form is visible, and VisibleChanged keeps it in step.
            m_drawTextTimer.Enabled = this.Visible;
            m_drawTextTimer.Tick += new EventHandler(drawTextTimer_Tick);
            m_aysncLogWriterThread = new AsyncLogWriterThread();
            // This is the only path by which log text reaches the form.
            m_aysncLogWriterThread.OnUpdateAsyncLogWriterForm += new AsyncLogWriterThread.UpdateAsyncLogWriterForm(m_aysncLogWriterThread_OnUpdateAsyncLogWriterForm);
            try
            {
                comboBoxFilterLevel.SelectedIndexChanged += new EventHandler(comboBoxFilterLevel_SelectedIndexChanged);
                // Items are added by casting 0..length-1, so a combo index equals the level value.
                // This holds only while the levels are numbered from 0 with no gaps.
                int length = Enum.GetValues(typeof(AsyncLogWriter.DebugFilterLevels)).Length;
                for (int i = 0; i < length; i++)
                {
                    comboBoxFilterLevel.Items.Add(((AsyncLogWriter.DebugFilterLevels)i).ToString());
                }
                // If the writer returns a level outside 0..count-1, the SelectedIndex assignment
                // throws ArgumentOutOfRangeException. The empty catch then swallows it, and no
                // checkboxes get built.
                int filterLevel = m_aysncLogWriterThread.GetFilterLevel();
                // The handler is already attached, so this assignment also writes the current
                // level back to the writer.
                comboBoxFilterLevel.SelectedIndex = filterLevel;

                // The loop assumes the type members are consecutive single-bit flags. For example,
                // three members give boxes for flags 1, 2 and 4.
                int numOfType = Enum.GetValues(typeof(AsyncLogWriter.DebugFilterTypes)).Length;
                m_checkBoxItem = new CheckBox[numOfType];
                int filterMask = m_aysncLogWriterThread.GetFilterMask();
                for (int i = 0; i < numOfType; i++)
                {
                    m_checkBoxItem[i] = new CheckBox();
                    // Box i stands for flag 1 << i, so i = 3 is flag 8. Tag keeps the bit index.
                    m_checkBoxItem[i].Text = ((AsyncLogWriter.DebugFilterTypes)(1 << i)).ToString();
                    m_checkBoxItem[i].Visible = true;
                    m_checkBoxItem[i].Click += new EventHandler(checkBoxItem_Click);
                    m_checkBoxItem[i].Tag = i;
                    // Setting Checked in code does not raise Click, so loading the mask sends
                    // nothing back to the writer.
                    if (((1 << i) & filterMask) > 0)
                    {
                        m_checkBoxItem[i].Checked = true;
                    }
                    // The boxes go into the flow panel after the level combo, so they follow it in
                    // the filter row.
                    flowLayoutPanelFilter.Controls.Add(m_checkBoxItem[i]);
                }
            }
            catch { }
        }

        /// <summary>
        /// The combo index is cast straight to the level, which relies on the numbering set up in
        /// the constructor.
        /// </summary>
        void comboBoxFilterLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_aysncLogWriterThread.SetDebugFilterLevel((AsyncLogWriter.DebugFilterLevels)comboBoxFilterLevel.SelectedIndex);
        }

        /// <summary>
        /// An auto-check box has already flipped Checked when Click is raised, so this call passes
        /// the new state. For example, ticking box 2 sends flag 4 with true.
        /// </summary>
        void checkBoxItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is CheckBox)
                {
                    // Tag holds the bit index, which is shifted back into the flag value.
                    int filterMaskBit = (int)((CheckBox)sender).Tag;
                    m_aysncLogWriterThread.SetDebugFilterTypes((AsyncLogWriter.DebugFilterTypes)(1 << filterMaskBit), ((CheckBox)sender).Checked);
                }
            }
            catch { }
        }
        /// <summary>
        /// The path is only forwarded, and the form keeps no copy of it.
        /// </summary>
        public void SetLogPath(string logPath)
        {
            m_aysncLogWriterThread.SetLogPath(logPath);
        }

        /// <summary>
        /// Each tick empties the whole queue, including lines that arrive while it drains.
        /// </summary>
        void drawTextTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // Ticks stop while draining and restart at the end. If an exception skips that
                    // step, the timer stays off until the visibility changes.
                    m_drawTextTimer.Enabled = false;
                    if (m_textQ.Count > 0)
                    {
                        // One BeginUpdate/EndUpdate pair around the batch repaints once, not once
                        // per line.
                        asyncLogWriterListView.BeginUpdate();
                        while (m_textQ.Count > 0)
                        {
                            // The lock is taken per line, so the producer can enqueue between
                            // dequeues. UpdateAsyncLogWriterListView takes the same lock again on
                            // this thread, and Monitor allows that.
                            lock (m_lockAddQueue)
                            {
                                UpdateAsyncLogWriterListView((string)m_textQ.Dequeue());
                            }
                        }
                        asyncLogWriterListView.EndUpdate();
                    }
                    m_drawTextTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("A error" + ex.Message);
            }
        }

        /// <summary>
        /// This handler only enqueues and does no UI work. The list view is changed only by the
        /// timer drain.
        /// </summary>
        void m_aysncLogWriterThread_OnUpdateAsyncLogWriterForm(object sender, string text)
        {
            try
            {
                // Lines that arrive while the form is hidden are dropped, not buffered.
                if (this.Visible)
                {
                    lock (m_lockAddQueue)
                    {
                        // The test is <= 500, so the queue can reach 501 lines. Lines beyond that
                        // are dropped with a console note.
                        if (m_textQ.Count <= MAX_NUM_OF_ITEM_TO_DISPLAY)
                        {
                            m_textQ.Enqueue(text);
                        }
                        else
                        {
                            Console.WriteLine("Write too fast to asyncLogWriter");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("A error" + ex.Message);
            }
        }

        /// <summary>
        /// The drain already holds the lock and an outer BeginUpdate when it calls this. The inner
        /// BeginUpdate/EndUpdate pair nests inside the outer one, so the list repaints only when
        /// the outer EndUpdate runs.
        /// </summary>
        private void UpdateAsyncLogWriterListView(string text)
        {
            try
            {
                lock (m_lockAddQueue)
                {
                    // While paused, lines are still dequeued and then discarded, so none appear
                    // after resuming.
                    if (m_needToUpdateGUI && asyncLogWriterListView != null)
                    {
                        asyncLogWriterListView.BeginUpdate();
                        // Index 0 holds the newest line and the end holds the oldest. At 500 rows
                        // the last one is removed before the insert, which keeps the count at 500.
                        if (asyncLogWriterListView.Items.Count >= MAX_NUM_OF_ITEM_TO_DISPLAY)
                        {
                            asyncLogWriterListView.Items.RemoveAt(asyncLogWriterListView.Items.Count - 1);
                        }
                        ListViewItem item = new ListViewItem(text);
                        asyncLogWriterListView.Items.Insert(0, item);
                        asyncLogWriterListView.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("A error" + ex.Message);
            }
        }

        public void StartLogWriter()
        {
            // A Thread starts only once, so a second call throws ThreadStateException.
            m_aysncLogWriterThread.Run();
        }

        public void StopLogWriter()
        {
            m_aysncLogWriterThread.Stop();
        }

        /// <summary>
        /// Only the rows already shown are removed. Lines still in m_textQ appear on the next tick.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            if (asyncLogWriterListView != null)
            {
                asyncLogWriterListView.BeginUpdate();
                asyncLogWriterListView.Items.Clear();
                asyncLogWriterListView.EndUpdate();
            }
        }

        private void pauseBtn_Click(object sender, EventArgs e)
        {
            // This toggles pause. Showing the form again always resumes, through VisibleChanged.
            m_needToUpdateGUI = !m_needToUpdateGUI;
        }

        private void AsyncLogWriterForm_VisibleChanged(object sender, EventArgs e)
        {
            m_needToUpdateGUI = this.Visible;
            // Enqueuing and the timer both stop while the form is hidden, but the queue is not
            // cleared. Lines left in it when the form was hidden are drawn on the first tick after
            // it is shown again.
            m_drawTextTimer.Enabled = this.Visible;
        }

        /// <summary>
        /// For any close reason other than UserClosing, the close goes ahead and the form is
        /// disposed.
        /// </summary>
        private void AsyncLogWriterForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // A user close is cancelled and the form only hides, so the instance and its writer thread
            // stay alive. Hiding also stops the timer.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        private void showLiveConnectionInfoBtn_Click(object sender, EventArgs e)
        {
            // Function indexes the host acts on: 0 live, 1 event, 2 dialback, 3 connection status,
            // 4 reset status, 5 com port.
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 0);
            }
        }

        private void showEventInfoBtn_Click(object sender, EventArgs e)
        {
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 1);
            }
        }

        private void showDialbackInfoBtn_Click(object sender, EventArgs e)
        {
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 2);
            }
        }

        /// <summary>
        /// This forces a full collection and does not notify the host.
        /// </summary>
        private void gcBtn_Click(object sender, EventArgs e)
        {
            GC.Collect();
        }

        private void showConnectionStatusBtn_Click(object sender, EventArgs e)
        {
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 3);
            }
        }

        private void resetConnectionStatus_Click(object sender, EventArgs e)
        {
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 4);
            }
        }

        private void showComPortDataBtn_Click(object sender, EventArgs e)
        {
            if (OnCustomDebugFunctionEvent != null)
            {
                OnCustomDebugFunctionEvent(this, 5);
            }
        }

    }
}
