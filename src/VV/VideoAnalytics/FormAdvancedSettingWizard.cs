/*
 * Runs a three-page wizard that edits the analytics settings held by the display object: object
 * filtering on or off, camera calibration (height, tilt, roll, FOV), and the list of
 * classification objects. Every edit is made directly on the live setting returned by
 * GetCurrentSetting and then pushed with updateCalibration, so the video preview follows each
 * change. The constructor clones the calibration first, and closing with any result other than OK
 * puts that clone back. onLoad hosts the display inside the calibration video panel, and each tab
 * change refreshes that page from the live setting and then resets the Back and Next buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using VV.Properties;

namespace VV.VideoAnalytics
{
    public partial class FormAdvancedSettingWizard : Form
    {
        /// <summary>
        /// Identifies which parameter the hold-to-repeat timer adjusts; mCaliBnActing uses -1 for
        /// none.
        /// </summary>
        private static int kCaliBnHeight = 0;
        private static int kCaliBnTilt = 1;
        private static int kCaliBnRoll = 2;
        private static int kCaliBnFov = 3;

        private int mEngId;
        private RenroVex.RenroVex mUdpDisplay;
        private VideoAnalyticsManager mVideoAnalyticManager;
        
        /// <summary>
        /// Snapshot taken before any edit. Cancel restores it, and the class "restore all" button
        /// rebuilds the class list from it, which gives the list as it was when the wizard opened.
        /// </summary>
        private Calibration mCalibrationBackup;
        /// <summary>
        /// True when calibration was disabled at load. While it is true, the classification setup
        /// button on the first page stays disabled. It is cleared once the user leaves the
        /// calibration page with Next.
        /// </summary>
        private bool mIsCaliRequired = false;

        /// <summary>
        /// The hold-to-repeat state is set on mouse down and read on each timer tick. The count
        /// lets the repeat rate speed up after a number of steps.
        /// </summary>
        private int mCaliBnActing = -1;
        private bool mCaliBnIsUp = true;
        private int mCaliBnDownCount = 0;
        
        private PicToolTip mPicToolTip = new PicToolTip();

        private bool mIsVideoPaused = false;

        /// <summary>
        /// The calibration is cloned here, before onLoad or any handler can change it.
        /// </summary>
        public FormAdvancedSettingWizard(int engId, RenroVex.RenroVex udpDisplay, VideoAnalyticsManager videoAnalyticManager)
        {
            InitializeComponent();
            mEngId = engId;
            mUdpDisplay = udpDisplay;
            mVideoAnalyticManager = videoAnalyticManager;

            SiteSettingItem siteSetting = mUdpDisplay.GetCurrentSetting();
            mCalibrationBackup = siteSetting.mCalibration.clone();
        }        
        
        private void onLoad(object sender, EventArgs e)
        {
            // Setup tips image for calibration parameters
            mPicToolTip.AutoSize = false;
            // Each label's Tag carries the image for its parameter. The images are taken from
            // mTipImgList by position 0 to 3.
            mPicToolTip.Size = new Size(128, 128);
            mPicToolTip.SetToolTip(mCaliHLb, ".");
            mCaliHLb.Tag = mTipImgList.Images[0] as Image;
            mPicToolTip.SetToolTip(mCaliTiltLb, ".");
            mCaliTiltLb.Tag = mTipImgList.Images[1] as Image;
            mPicToolTip.SetToolTip(mCaliRollLb, ".");
            mCaliRollLb.Tag = mTipImgList.Images[2] as Image;
            mPicToolTip.SetToolTip(mCaliFovLb, ".");
            mCaliFovLb.Tag = mTipImgList.Images[3] as Image;

            // The display is moved into this form's panel and switched to the calibration mode;
            // onClosing removes it again.
            mCaliVideoContainerPl.Controls.Add(mUdpDisplay);
            mUdpDisplay.setMode(RenroVex.Info.kModeCalibration);

            SiteSettingItem siteSetting = mUdpDisplay.GetCurrentSetting();

            // Update GUI object filtering            
            if (siteSetting.mCalibration.mEnabled)
            {
                // Setting Checked raises the radio handlers. These write the same enabled flag
                // back and refresh the buttons, so mIsCaliRequired must be set before this line.
                mIsCaliRequired = false;
                mObjFilterEnableBn.Checked = true;
            }
            else
            {
                mIsCaliRequired = true;
                mObjFilterDisableBn.Checked = true;
            }
            updateAdvGui();

            // Leaves the filter combo handler detached until a class row is selected.
            classDetailClear();
        }

        private void onClosing(object sender, FormClosingEventArgs e)
        {
            // Confirm to cancel edit
            if (DialogResult == DialogResult.Cancel &&
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Cancel setting?"),
                                LangTranslationLib.LangTranslator.Translate("Cancel"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            // The display is detached before the form goes away, so disposing this form's controls
            // does not dispose it too.
            mCaliVideoContainerPl.Controls.Remove(mUdpDisplay);

            if (DialogResult != DialogResult.OK)
            {
                // Restore calibration when cancel
                SiteSettingItem siteSetting = mUdpDisplay.GetCurrentSetting();
                // The backup object itself becomes the live calibration, replacing every change
                // made in the wizard, including the class list.
                siteSetting.mCalibration = mCalibrationBackup;
                mUdpDisplay.updateCalibration();
            }
            else
            {
                mUdpDisplay.updateCalibration();
            }
        }

        /// <summary>
        /// Tabs can be reached by Back/Next, by the setup buttons or by clicking a tab. Every route
        /// ends here, so each page is refreshed from the live setting before it is shown.
        /// </summary>
        private void onTabChanged(object sender, EventArgs e)
        {
            TabPage page = mTabControlMain.SelectedTab;
            if (page == mTabPageAdv)
            {
                updateAdvGui();
            }
            else if (page == mTabPageCalibration)
            {
                updateCalibrationGui();
            }
            else if (page == mTabPageClassification)
            {
                updateClassGui();
            }
            updateSysBtn();
        }


        private void updateSysBtn()
        {
            TabPage page = mTabControlMain.SelectedTab;
            if (page == mTabPageAdv)
            {
                mBackBn.Enabled = false;
                mNextBn.Enabled = true;
                // With filtering off, Next on this page closes the wizard with OK, so its caption
                // reads "Done".
                if (mObjFilterEnableBn.Checked)
                {
                    mNextBn.Text = LangTranslationLib.LangTranslator.Translate("Next");
                }
                else
                {
                    mNextBn.Text = LangTranslationLib.LangTranslator.Translate("Done");
                }
            }
            else if (page == mTabPageCalibration)
            {
                mBackBn.Enabled = true;    

                mNextBn.Enabled = true;   
                mNextBn.Text = LangTranslationLib.LangTranslator.Translate("Next");
            }
            else if (page == mTabPageClassification)
            {
                mBackBn.Enabled = true;

                mNextBn.Enabled = true;
                mNextBn.Text = LangTranslationLib.LangTranslator.Translate("Done");
            }
        }

        private void onBack(object sender, EventArgs e)
        {
            TabPage page = mTabControlMain.SelectedTab;
            if (page == mTabPageAdv)
            {
                return;
            }
            else if (page == mTabPageCalibration)
            {
                mTabControlMain.SelectedTab = mTabPageAdv;                
            }
            else if (page == mTabPageClassification)
            {
                mTabControlMain.SelectedTab = mTabPageCalibration;                
            }
        }

        private void onNext(object sender, EventArgs e)
        {
            TabPage page = mTabControlMain.SelectedTab;
            if (page == mTabPageAdv)
            {
                // When filtering is disabled, the calibration and classification pages are skipped
                // entirely.
                if (mObjFilterEnableBn.Checked)
                {
                    mTabControlMain.SelectedTab = mTabPageCalibration;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else if (page == mTabPageCalibration)
            {
                mTabControlMain.SelectedTab = mTabPageClassification;
                // Passing the calibration page once is enough to unlock the classification setup
                // button on the first page.
                mIsCaliRequired = false;
            }
            else if (page == mTabPageClassification)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void onCancel(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wired to both Click and CheckedChanged, so one click can run it more than once. Each run
        /// only copies the radio state and refreshes, so repeating it gives the same result.
        /// </summary>
        private void mObjFilterEnableBn_CheckedChanged(object sender, EventArgs e)
        {                        
            updateCalibration();
            updateAdvGui();
            updateSysBtn();
        }

        private void mObjFilterDisableBn_CheckedChanged(object sender, EventArgs e)
        {
            updateCalibration();
            updateAdvGui();            
            updateSysBtn();
        }

        private void updateAdvGui()
        {
            // The Next/Done caption is refreshed here only when filtering is enabled. The disabled
            // case relies on the callers that run updateSysBtn afterwards.
            if (mObjFilterEnableBn.Checked)
            {
                mObjFilterPl.Enabled = true;
                if (mIsCaliRequired)
                {                    
                    mObjClassSetupBn.Enabled = false;
                }
                else
                {
                    mObjClassSetupBn.Enabled = true;
                }
                updateSysBtn();
            }
            else
            {
                mObjFilterPl.Enabled = false;
            }
        }

        private void updateCalibration()
        {
            Calibration calibration = mUdpDisplay.GetCurrentSetting().mCalibration;
            // Only the Enable radio is read. The Disable radio being checked shows up as Enable
            // being unchecked.
            calibration.mEnabled = mObjFilterEnableBn.Checked;
            mUdpDisplay.updateCalibration();
        }       

        private void updateCalibrationGui()
        {
            Calibration calibration = mUdpDisplay.GetCurrentSetting().mCalibration;
            // Height is shown in meters with one decimal. The angles are stored in radians and
            // shown as whole degrees, for example 0.5236 rad as "30".
            mCaliHeight.Text = String.Format("{0:0.0}", calibration.mHeight);
            mCaliTilt.Text = String.Format("{0:0}", Calibration.toDegree(calibration.mTilt));
            mCaliRoll.Text = String.Format("{0:0}", Calibration.toDegree(calibration.mRoll));
            mCaliFov.Text = String.Format("{0:0}", Calibration.toDegree(calibration.mFov));
        }
        
        private void updateClassGui()
        {
            SiteSettingItem settingItem = mUdpDisplay.GetCurrentSetting();
            List<ClassObj> classObjs = settingItem.mCalibration.mClassObjs;

            mClassTable.Items.Clear();
            for (int i = 0; i < classObjs.Count; i++)
            {
                // Row text is combo item 1 ("Exclude") when mFilterEnabled is true and item 0
                // ("Include") otherwise. Rows follow mClassObjs order, so a row index is also a
                // list index; the selection handlers rely on this.
                ListViewItem item = new ListViewItem(classObjs[i].mFilterEnabled ? 
                                                     mClassFilterCb.Items[1].ToString() : mClassFilterCb.Items[0].ToString());                
                item.SubItems.Add(classObjs[i].mName);
                mClassTable.Items.Add(item);
            }
        }

        private void classDetailClear()
        {
            // Detached first so that forcing index 0 below does not write "Include" into whichever
            // class is selected. Removing a handler that is not attached has no effect.
            mClassFilterCb.SelectedIndexChanged -= mClassFilterCb_SelectedIndexChanged;
            mClassDetailPl.Enabled = false;
            mClassFilterCb.SelectedIndex = 0;
            mClassNameLb.Text = "";
            mClassMinAreaLb.Text = "";
            mClassMaxAreaLb.Text = "";
            mClassMinSpeedLb.Text = "";
            mClassMaxSpeedLb.Text = "";
        }

        private void mCaliSetupBn_Click(object sender, EventArgs e)
        {
            mTabControlMain.SelectedTab = mTabPageCalibration;
        }

        private void mObjClassSetupBn_Click(object sender, EventArgs e)
        {            
            mTabControlMain.SelectedTab = mTabPageClassification;
        }

        private void onCaliBnDown(object sender, MouseEventArgs e)
        {   
            // Resetting the count makes each new press start at the slow repeat rate.
            mCaliBnDownCount = 0;
            if (sender == mCaliHeightUp || sender == mCaliHeightDown) 
            {
                mCaliBnActing = kCaliBnHeight;
                mCaliBnIsUp = (sender == mCaliHeightUp);                
            }
            else if (sender == mCaliTiltUp || sender == mCaliTiltDown)
            {
                mCaliBnActing = kCaliBnTilt;
                mCaliBnIsUp = (sender == mCaliTiltUp);
            }
            else if (sender == mCaliRollUp || sender == mCaliRollDown)
            {
                mCaliBnActing = kCaliBnRoll;
                mCaliBnIsUp = (sender == mCaliRollUp);
            }
            else if (sender == mCaliFovUp || sender == mCaliFovDown)
            {
                mCaliBnActing = kCaliBnFov;
                mCaliBnIsUp = (sender == mCaliFovUp);
            }
            // The first repeat comes after 150 ms. The direct tick call below applies one step as
            // soon as the button is pressed, so a short click still moves the value once.
            mCaliTimer.Interval = 150;
            mCaliTimer.Enabled = true;
            mCaliTimer_Tick(null, null);
        }

        private void onCaliBnUp(object sender, MouseEventArgs e)
        {
            mCaliTimer.Enabled = false;
            mCaliBnActing = -1;
        }

        private void mCaliTimer_Tick(object sender, EventArgs e)
        {
            // One step is 1 degree (converted to radians) for tilt, roll and FOV, and 0.1 m for
            // height; holding Down negates both. With mCaliBnActing at -1, only the counter and
            // the refresh run.
            Calibration cali = mUdpDisplay.GetCurrentSetting().mCalibration;
            float tilt = Calibration.toRadian(1.0f);
            float height = 0.1f;
            if (!mCaliBnIsUp)
            {
                tilt = -tilt;
                height = -height;
            }
            if (mCaliBnActing == kCaliBnHeight) 
            {
                cali.mHeight += height;
                // Example: with height at 14.95 m, Up gives 15.05, which is clamped to 15.0. Down
                // from 0.25 gives 0.15, which is clamped to 0.2.
                cali.mHeight = bound(cali.mHeight, 0.2f, 15.0f);
            }
            else if (mCaliBnActing == kCaliBnTilt)
            {
                cali.mTilt += tilt;
                // Tilt is kept between 0 and 85 degrees; 84.5 plus 1 gives 85.5, stored as 85.
                // Roll is kept within ±20 degrees and FOV within 10 to 160 degrees.
                cali.mTilt = bound(cali.mTilt, Calibration.toRadian(0.0f), Calibration.toRadian(85.0f)); 
            }
            else if (mCaliBnActing == kCaliBnRoll)
            {
                cali.mRoll += tilt;
                cali.mRoll = bound(cali.mRoll, Calibration.toRadian(-20.0f), Calibration.toRadian(20.0f)); 
            } 
            else if (mCaliBnActing == kCaliBnFov)
            {
                cali.mFov += tilt;
                cali.mFov = bound(cali.mFov, Calibration.toRadian(10.0f), Calibration.toRadian(160.0f));
            }

            // The press itself counts as tick 1. From tick 11 onward the interval drops to 5 ms,
            // so a long hold sweeps quickly.
            mCaliBnDownCount++;
            if (mCaliBnDownCount > 10)
            {
                mCaliTimer.Interval = 5;
            }

            // Pushed on every step so the preview follows the held button.
            mUdpDisplay.updateCalibration();
            updateCalibrationGui();
        }

        /// <summary>
        /// Clamps val into [min, max]. The max test runs first, so if min were above max the result
        /// would be min.
        /// </summary>
        private float bound(float val, float min, float max)
        {
            if (val > max)
            {
                val = max;
            }
            if (val < min)
            {
                val = min;
            }
            return val;
        }
        
        private void mClassObjTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIdx = -1;
            if (mClassTable.SelectedIndices.Count > 0)
            {
                selectedIdx = mClassTable.SelectedIndices[0];
            }
            
            // No selection: the details are cleared and disabled, and Delete is turned off.
            if (selectedIdx < 0)
            {
                classDetailClear();
                mClassTable.SelectedIndices.Clear();
                mClassDeleteBn.Enabled = false;                
                return;
            }

            mClassDetailPl.Enabled = true;
            mClassDeleteBn.Enabled = true;

            List<ClassObj> classObjs = mUdpDisplay.GetCurrentSetting().mCalibration.mClassObjs;
            ClassObj classObj = classObjs[selectedIdx];            
            // The handler is detached while the combo is set from the class and attached again
            // afterwards. Removing before adding also keeps it from being attached twice.
            mClassFilterCb.SelectedIndexChanged -= mClassFilterCb_SelectedIndexChanged;
            mClassFilterCb.SelectedItem = classObj.mFilterEnabled ? mClassFilterCb.Items[1] : mClassFilterCb.Items[0];
            mClassFilterCb.SelectedIndexChanged += mClassFilterCb_SelectedIndexChanged;

            mClassNameLb.Text = classObj.mName;
            mClassMinAreaLb.Text = classObj.mAreaLowTh.ToString();
            mClassMaxAreaLb.Text = classObj.mAreaHighTh.ToString();
            mClassMinSpeedLb.Text = classObj.mSpeedLowTh.ToString();
            mClassMaxSpeedLb.Text = classObj.mSpeedHighTh.ToString();
        }

        private void mClassEditDetailBn_Click(object sender, EventArgs e)
        {
            if (mClassTable.SelectedIndices.Count <= 0)
            {
                return;
            }
            
            SiteSettingItem settingItem = mUdpDisplay.GetCurrentSetting();
            List<ClassObj> classObjs = settingItem.mCalibration.mClassObjs;
            int selectedIdx = mClassTable.SelectedIndices[0];            
            ClassObj classObj = classObjs[selectedIdx];
            // FormClassEdit receives the selected class. On OK its mClassObj is copied into the
            // list entry, so the entry keeps its place in the list.
            FormClassEdit dlg = new FormClassEdit(classObj);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                classObj.copy(dlg.mClassObj);
                mUdpDisplay.updateCalibration();
                // The rebuild clears the selection, so the same row is selected again. That
                // re-runs the selection handler, which refreshes the detail labels.
                updateClassGui();
                mClassTable.SelectedIndices.Clear();
                mClassTable.SelectedIndices.Add(selectedIdx);
                mClassTable.Focus();
            }          
        }

        private void mClassRestoreBn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Object data will be replaced to default. Are you sure?"),
                                LangTranslationLib.LangTranslator.Translate("Default"), 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Cleared first so the details do not point at a row whose object is about to be
            // replaced.
            mClassTable.SelectedIndices.Clear();

            SiteSettingItem settingItem = mUdpDisplay.GetCurrentSetting();
            List<ClassObj> classObjs = settingItem.mCalibration.mClassObjs;
            List<ClassObj> classObjsBak = mCalibrationBackup.mClassObjs;

            classObjs.Clear();
            for (int i = 0; i < classObjsBak.Count; i++)
            {
                // Each entry is cloned, so later edits to the live list leave the backup unchanged
                // for a cancel.
                classObjs.Add(classObjsBak[i].clone());
            }
            updateClassGui();
        }
        
        private void mClassNewBn_Click(object sender, EventArgs e)
        {
            mClassTable.SelectedIndices.Clear();

            // New objects start with the name "New Object". Cancelling that dialog adds nothing.
            FormClassEdit dlg = new FormClassEdit(new ClassObj() { mName = "New Object" });
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {   
                SiteSettingItem settingItem = mUdpDisplay.GetCurrentSetting();
                List<ClassObj> classObjs = settingItem.mCalibration.mClassObjs;
                classObjs.Add(dlg.mClassObj);

                mUdpDisplay.updateCalibration();
                updateClassGui();

                mClassTable.SelectedIndices.Clear();
                // The new class is appended, so its row is the last one (Count - 1).
                mClassTable.SelectedIndices.Add(classObjs.Count - 1);
                mClassTable.Focus();
            }
        }

        private void mClassDeleteBn_Click(object sender, EventArgs e)
        {
            if (mClassTable.SelectedIndices.Count <= 0)
            {
                return;
            }

            if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to delete class?"),
                                LangTranslationLib.LangTranslator.Translate("Delete"), 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            
            // The index is read before the selection is cleared, because clearing it empties
            // SelectedIndices.
            int index = mClassTable.SelectedIndices[0];
            mClassTable.SelectedIndices.Clear();
            classDetailClear();
            mClassDeleteBn.Enabled = false;
            List<ClassObj> classObjs = mUdpDisplay.GetCurrentSetting().mCalibration.mClassObjs;
            classObjs.RemoveAt(index);            
            mUdpDisplay.updateCalibration();
            updateClassGui();
        }

        private void mClassFilterCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mClassTable.SelectedIndices.Count <= 0)
            {
                return;
            }

            int index = mClassTable.SelectedIndices[0];            
            List<ClassObj> classObjs = mUdpDisplay.GetCurrentSetting().mCalibration.mClassObjs;
            ClassObj obj = classObjs[index];
            // Combo index 0 ("Include") maps to false and index 1 ("Exclude") to true, the same
            // mapping updateClassGui uses for the row text.
            obj.mFilterEnabled = (mClassFilterCb.SelectedIndex == 0 ? false : true);
            
            updateClassGui();
            
            // The rebuild above drops the selection, so the edited row is selected again.
            mClassTable.SelectedIndices.Clear();
            mClassTable.SelectedIndices.Add(index);            
        }

        private void mCaliPlayPauseBn_Click(object sender, EventArgs e)
        {
            mIsVideoPaused = !mIsVideoPaused;
            // The image shows the action the next click will take: play while paused, pause while
            // running.
            mCaliPlayPauseBn.BackgroundImage = mIsVideoPaused ? Resources.play_video2 : Resources.pause_video2;

            mVideoAnalyticManager.PauseVideo(mEngId, mIsVideoPaused);            
        }

        private void mCaliRestoreBn_Click(object sender, EventArgs e)
        {
            // The live calibration is reset through its own resetCalibration rather than from the
            // backup. The result is then pushed to the display, and the read-only boxes are
            // refreshed.
            mUdpDisplay.GetCurrentSetting().mCalibration.resetCalibration();
            mUdpDisplay.updateCalibration();
            updateCalibrationGui();
        }
    }
}
