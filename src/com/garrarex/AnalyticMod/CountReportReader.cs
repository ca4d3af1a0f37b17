/*
 * Shows up to three count report files side by side, one hour at a time, in a single list with one
 * row per second. Dropping a file on one of the three report labels stores its path in the
 * matching slot and calls update, which reopens every filled slot from disk and fills that slot's
 * three columns for the hour in mHourUD. The hour control, the Reload button and highlightItem all
 * lead back to update, so the list always shows the current files for the chosen hour. Rows are
 * shared by all three slots and reused between loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace com.garrarex.AnalyticMod
{
    public partial class CountReportReader : Form
    {
        /// <summary>
        /// Slot index 0 to 2 is shared by these three arrays and picks both the labels and the
        /// group of list columns the file fills.
        /// </summary>
        private string[] mFilePaths = new string[3];
        private Label[] mReportLbs = new Label[3];
        private Label[] mLastCountLbs = new Label[3];

        /// <summary>
        /// Kept between rows and between calls, so the first row of a load is compared with the
        /// last row stored by the previous slot or load.
        /// </summary>
        private CountStatItem mLastCountItem;
        public CountReportReader()
        {
            InitializeComponent();

            for (int count=0; count<3; count++)
            {
                // An empty path marks an unused slot, and update skips it.
                mFilePaths [count] = "";
            }
            mReportLbs[0] = mReport1Lb;
            mReportLbs[1] = mReport2Lb;
            mReportLbs[2] = mReport3Lb;
            mLastCountLbs [0] = mLastCount1Lb;
            mLastCountLbs [1] = mLastCount2Lb;
            mLastCountLbs [2] = mLastCount3Lb;
        }

        /// <summary>
        /// Changing mHourUD raises its ValueChanged handler, which reloads the list for the new
        /// hour before the row is picked.
        /// </summary>
        public void highlightItem(DateTime time)
        {
            if (mHourUD.Value != time.Hour)
            {
                mHourUD.Value = time.Hour;
            }
            // Row index within the hour, one row per second: 10:05:30 gives 5 * 60 + 30 = 330.
            int count = time.Minute * 60 + time.Second;
	    if (count < mList.Items.Count)
            {
 		if (mAutoHighlight.Checked)
            	{
              	    mList.Items[count].Selected = true;
		}
		if (mAutoScroll.Checked)
                {
                    // Scrolls ten rows past the target so a few following rows show too; clamped
                    // to the last row, so 3595 with 3600 rows becomes 3599.
                    count += 10;
                    if (count >= mList.Items.Count)
                    {
                        count = mList.Items.Count - 1;
                    }
		    	mList.EnsureVisible(count);
		}
	    }
	    mList.Focus();
        }

        private void fileDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                // Without a file list the drop is refused, so fileDragDrop only runs for file
                // drops.
                e.Effect = DragDropEffects.None;
            }
        }

        private void fileDragDrop(object sender, DragEventArgs e)
        {
            int idx = -1;
            // The label that raised the event decides which slot the file goes into.
            for (int count=0; count<mReportLbs.Length; count++)
            {
                if (mReportLbs [count] == sender)
                {
                    idx = count;
                    break;
                }
            }
            if (idx < 0)
            {
                return;
            }
            string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (fileList.Length < 1)
            {
                return;
            }
            // Only the first of several dropped files is used.
            dropFile (idx, fileList [0]);
        }

        private void dropFile(int idx, string filePath)
        {
            mFilePaths[idx] = filePath;
            // Reloads all slots, not only the one just changed.
            update();
        }

        private void update()
        {
            for (int count = 0; count < mFilePaths.Length; count++)
            {
                string filePath = mFilePaths[count];
                // Each filled slot is opened, read for the current hour and closed again on every
                // call.
                if (filePath != "")
                {
                    SerialCtrlCountStat countStat = new SerialCtrlCountStat();
                    string dataPath = Path.GetDirectoryName(filePath) + "\\";
                    string countStatName = Path.GetFileName(filePath);
                    countStat.init(dataPath, countStatName, true, false);

                    readCountStat(count, countStat);

		            countStat.close();
                }
            }
        }

        private void readCountStat(int lineIdx, SerialCtrlCountStat countStat)
        {
            mReportLbs[lineIdx].Text = Path.GetFileName(mFilePaths[lineIdx]);
            uint recordCountIn = countStat.getLastInId();
            uint recordCountOut = countStat.getLastOutId();
            Label resultLb = mLastCountLbs[lineIdx];
            resultLb.Text = "Last In / Out: " + recordCountIn + " / " + recordCountOut; 
            int hour = (int)mHourUD.Value;
            // Hour 2 covers items 7200 to 10799, giving 3600 rows.
            int beginIdx = hour * 60 * 60;
            int endIdx = beginIdx + 60 * 60;

            CountStatItem countStatItem = new CountStatItem();
            for (int count = beginIdx; count < endIdx; count ++)
            {
                        int listIdx = count - beginIdx;
                        ListViewItem listItem;
                        countStat.readCountStat(count, ref countStatItem);
                        if (listIdx >= mList.Items.Count)
                        {
                            listItem = new ListViewItem();
                            // Ten sub items plus the item text give the eleven columns: index,
                            // time and three per slot.
                            for (int idx = 0; idx < 10; idx++)
                            {
                                listItem.SubItems.Add("");
                            }
                            mList.Items.Add(listItem);
                        }
                        else
                        {
                            listItem = mList.Items[listIdx];
                        }
                        listItem.Text = "" + count;
                        DateTime time = SerialCtrlCountStat.itemIdx2DateTime("", count);
                        listItem.SubItems[1].Text = time.ToString("HH:mm:ss");
                        string strCountIn = "";
                        string strCountOut = "";
                        // Marks a count with three stars when it differs from the row before it.
                        if (mLastCountItem.mCountIn != countStatItem.mCountIn)
                        {
                            strCountIn = "***";
                        }
                        if (mLastCountItem.mCountOut != countStatItem.mCountOut)
                        {
                            strCountOut = "***";
                        }
                        // Slot columns start at 2: slot 0 uses 2 to 4, slot 1 uses 5 to 7 and slot
                        // 2 uses 8 to 10.
                        listItem.SubItems[lineIdx * 3 + 2].Text = "" + countStatItem.mCountIn + strCountIn;
                        listItem.SubItems[lineIdx * 3 + 3].Text = "" + countStatItem.mCountOut + strCountOut;
                        listItem.SubItems[lineIdx * 3 + 4].Text = "" + countStatItem.mState;
                        mLastCountItem = countStatItem;
            }
        }

        private void mHourUD_ValueChanged(object sender, EventArgs e)
        {
            update();
	    mList.Focus();
        }

        private void mReloadBtn_Click(object sender, EventArgs e)
        {
            update();
	    mList.Focus();
        }
    }
}
