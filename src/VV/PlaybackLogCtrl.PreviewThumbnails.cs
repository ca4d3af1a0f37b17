/*
 * Feeds camera thumbnails and face-detection images into the playback log control's preview boxes,
 * and handles the mouse, keyboard, tab and button input around them. The image setters may be
 * called from worker threads. Before touching any control they move themselves onto the UI thread
 * with Invoke, and in this file every write to a box's Image or BackgroundImage happens under
 * m_lockImages. Camera numbers and preview box indices differ in the 8, 9 and 12 camera layouts:
 * SetPlaybackThumbnail shifts a camera number to a box index, and the paint, hover, click and
 * select handlers shift the box Tag back. The ReqThumbnailModes value, set from the selected tab,
 * decides which target receives incoming images. Navigation handlers move the selected date-time
 * index or range, raise the control's events, and invalidate the log bar and date-time panels so
 * they repaint.
 */
namespace VV
{
    using AxObneTro;
    using AxMeldeLin;
    using LangTranslationLib;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using VV.Properties;
    using MelveTix;
    using CalroZa;
    using VideoViewXml;

    public partial class PlaybackLogCtrl : UserControl
    {
        public void SetFaceDetectionImage(int idx, ushort camNum, Image image, DateTime camDateTime, uint faceId)
        {
            // The Invoke is synchronous, so a worker thread waits until the UI thread has stored
            // the image. Before the control's handle is created, the call runs directly on the
            // calling thread.
            if (this.InvokeRequired && this.Created)
            {
                this.Invoke(new SetFaceDetectionImageDel(this.SetFaceDetectionImage), new object[] { idx, camNum, image, camDateTime, faceId });
            }
            else
            {
                // Portrait images are limited to a height of 480 and all others to a width of 640.
                // Images already inside those limits, and null, pass through unchanged.
                if (image != null)
                {
                    if (image.Height > image.Width)
                    {
                        if (image.Height > 480)
                        {
                            image = CalroZa.EnvironmentManager.ResizeImageToMaxHeight(image, 480);
                        }
                    }
                    else if (image.Width > 640)
                    {
                        image = CalroZa.EnvironmentManager.ResizeImageToMaxWith(image, 640);
                    }
                }
                // In single mode, idx is ignored and images fill the view list in turn. In any
                // mode other than single or range, the image is resized and then dropped.
                if (this.GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageSingleMode)
                {
                    this.m_faceDetectionImageViewList[this.m_faceDetectionImageReceivedCount].SetImage(camNum, image, camDateTime, faceId);
                    // Round-robin counter. With four views, the fifth image wraps the counter to 0
                    // and overwrites the first view, so the list always shows the most recent
                    // images.
                    this.m_faceDetectionImageReceivedCount++;
                    if (this.m_faceDetectionImageReceivedCount >= this.m_faceDetectionImageViewList.Length)
                    {
                        this.m_faceDetectionImageReceivedCount = 0;
                    }
                }
                else if (this.GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
                {
                    // Range mode passes idx through, so the range UI decides where each image
                    // lands.
                    this.faceDetectionRangeModeUI.SetImage(idx, camNum, image, camDateTime, faceId);
                }
            }
        }

        public void SetPlaybackThumbnail(ushort camNum, Image image, DateTime camDateTime, string camName)
        {
            if (this.InvokeRequired && this.Created)
            {
                this.Invoke(new SetPlaybackThumbnailDel(this.SetPlaybackThumbnail), new object[] { camNum, image, camDateTime, camName });
            }
            else
            {
                // The ratio check is an exact floating-point compare, so only sizes such as
                // 640x480 that divide to 4:3 set the flag. This method only ever sets the flag to
                // true and never clears it.
                if ((image != null) && ((((double) image.Width) / ((double) image.Height)) == 1.3333333333333333))
                {
                    this.m_isPreviewImageRatio4To3 = true;
                }
                // Maps the camera number to a preview box index. With 8 cameras, 0 to 3 keep their
                // index and 4 to 11 move up by 4 (camera 4 goes to box 8). With 9 cameras, 0 to 4
                // stay and 5 to 12 move up by 3 (camera 5 goes to box 8). With 12 cameras, 0 to 6
                // stay and 7 to 12 move up by 3 (camera 7 goes to box 10). Numbers above these
                // ranges keep their own value.
                int index = camNum;
                if (this.m_maxCamNum == 8)
                {
                    if (camNum <= 3)
                    {
                        index = camNum;
                    }
                    else if (camNum <= 11)
                    {
                        index = camNum + 4;
                    }
                }
                else if (this.m_maxCamNum == 9)
                {
                    if (camNum <= 4)
                    {
                        index = camNum;
                    }
                    else if (camNum <= 12)
                    {
                        index = camNum + 3;
                    }
                }
                else if (this.m_maxCamNum == 12)
                {
                    if (camNum <= 6)
                    {
                        index = camNum;
                    }
                    else if (camNum <= 12)
                    {
                        index = camNum + 3;
                    }
                }
                // The time stamp is stored by camera number, not by box index. This is why the
                // paint handler turns the box Tag back into a camera number before it reads this
                // array.
                this.m_previewImageDateTime[camNum] = camDateTime;
                lock (this.m_lockImages)
                {
                    // Clears the foreground overlay, such as the play icon set on hover, before
                    // the new picture arrives.
                    this.m_previewPictureBox[index].Image = null;
                }
                // Resizing here only happens when 16:9 thumbnails are forced and the image is not
                // exactly 16:9. The limits are the same as for face images.
                if ((image != null) && m_isForceToUse16Ratio9Thumbnail && (((double) image.Width) / ((double) image.Height)) != 1.7777777777777777)
                {
                    if (image.Height > image.Width)
                    {
                        if (image.Height > 480)
                        {
                            image = CalroZa.EnvironmentManager.ResizeImageToMaxHeight(image, 480);
                        }
                    }
                    else if (image.Width > 640)
                    {
                        image = CalroZa.EnvironmentManager.ResizeImageToMaxWith(image, 640);
                    }
                }
                lock (this.m_lockImages)
                {
                    if (image == null)
                    {
                        this.m_previewPictureBox[index].BackgroundImage = null;
                    }
                    else
                    {
                        // The box gets its own clone, so the caller's image and the box's image
                        // are separate objects.
                        this.m_previewPictureBox[index].BackgroundImage = (Image) image.Clone();
                    }
                }
                // Select buttons are only shown or hidden in multi-camera mode. They follow
                // whether this camera has a picture.
                if (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked)
                {
                    if (image == null)
                    {
                        this.m_previewSelectButton[index].Visible = false;
                    }
                    else
                    {
                        this.m_previewSelectButton[index].Visible = true;
                    }
                }
            }
        }

        public void SetPlaybackThumbnailForSearchingToLoading()
        {
        }

        public void SetPlaybackThumbnailToLoading()
        {
        }

        /// <summary>
        /// Clears only the foreground overlay of the boxes. Thumbnails held in BackgroundImage stay
        /// on screen.
        /// </summary>
        public void DisableLoadingAllPlaybackThumbnail()
        {
            if (this.InvokeRequired && this.Created)
            {
                this.Invoke(new MethodInvoker(this.DisableLoadingAllPlaybackThumbnail));
            }
            else
            {
                int idx;
                // In the thumbnail search and face range modes, the search boxes are cleared
                // instead, and only when preview is supported. The single face mode clears
                // nothing.
                if (this.GetReqThumbnailMode() == ReqThumbnailModes.AllThumbnailModes)
                {
                    for (idx = 0; idx < this.m_previewPictureBox.Length; idx++)
                    {
                        lock (this.m_lockImages)
                        {
                            this.m_previewPictureBox[idx].Image = null;
                        }
                    }
                }
                else if ((this.GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode) || (this.GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode))
                {
                    if (this.m_isSupportPreview)
                    {
                        for (idx = 0; idx < this.m_tnSearchPictureBox.Length; idx++)
                        {
                            lock (this.m_lockImages)
                            {
                                this.m_tnSearchPictureBox[idx].Image = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the camera-to-box shift used in SetPlaybackThumbnail, taking a box Tag back to
        /// a camera number. With 8 cameras, Tag 8 to 11 gives 4 to 7; with 9, Tag 8 to 12 gives 5
        /// to 9; with 12, Tag 7 to 14 gives 4 to 11. Any other Tag is returned as it is.
        /// </summary>
        private int GetPreviewCamNum(PictureBox pictureBox)
        {
            int camNum = Convert.ToInt32(pictureBox.Tag);
            if (this.m_maxCamNum == 8)
            {
                if ((camNum >= 8) && (camNum <= 11))
                {
                    camNum -= 4;
                }
            }
            else if (this.m_maxCamNum == 9)
            {
                if ((camNum >= 8) && (camNum <= 12))
                {
                    camNum -= 3;
                }
            }
            else if ((this.m_maxCamNum == 12) && ((camNum >= 7) && (camNum <= 14)))
            {
                camNum -= 3;
            }
            return camNum;
        }

        /// <summary>
        /// Paint handler shared by the preview boxes. A box without a background image shows the
        /// NoThumbnail resource.
        /// </summary>
        private void pictureBoxPreview1_Paint(object sender, PaintEventArgs e)
        {
            if (((PictureBox) sender).BackgroundImage == null)
            {
                e.Graphics.DrawImage(Resources.NoThumbnail, ((PictureBox) sender).Bounds);
            }
            if (((PictureBox) sender).BackgroundImage != null)
            {
                int camNum = this.GetPreviewCamNum((PictureBox) sender);
                string camLabel = (camNum + 1).ToString();
                // The camera number and the selection frame are drawn only in single-camera mode
                // on a non-NXR setup. In the other modes the hover popup shows the label instead.
                if (!this.m_isNXR && (!this.m_forceToMultiCamSupport && !this.toolStripButtonEnableMultiCamPlayback.Checked))
                {
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, camLabel, this.Font, new Point(3, 3), Brushes.White);
                    if (this.m_isNeedToDrawSelectedCam && (this.m_selectedCamIndex == camNum))
                    {
                        e.Graphics.DrawRectangle(this.m_pictureBoxPreviewPen, new Rectangle(new Point(0, 0), ((PictureBox) sender).Size));
                    }
                }
                // The HH:mm time is centred along the bottom, 5 px above the edge. For a 160 px
                // wide box and text 40 px wide, x = 80 - 20 = 60.
                string timeText = this.m_previewImageDateTime[camNum].ToString("HH:mm", this.m_cultureInfo);
                SizeF timeTextSize = e.Graphics.MeasureString(timeText, this.Font);
                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, timeText, this.Font, new Point((int) ((((PictureBox) sender).Width / 2) - (timeTextSize.Width / 2f)), (int) ((((PictureBox) sender).Height - timeTextSize.Height) - 5f)), Brushes.Black, Brushes.Yellow);
            }
        }

        /// <summary>
        /// Shows a larger copy of the hovered thumbnail in the shared popup. Boxes with no
        /// background image are ignored.
        /// </summary>
        private void pictureBoxPreview1_MouseHover(object sender, EventArgs e)
        {
            int previewCamNum;
            string camLabel;
            if (((PictureBox) sender).BackgroundImage != null)
            {
                previewCamNum = this.GetPreviewCamNum((PictureBox) sender);
                camLabel = (previewCamNum + 1).ToString();
                // In NXR or multi-camera mode, the label comes from the camera text box instead of
                // the 1-based number.
                if (this.m_isNXR || (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked))
                {
                    camLabel = this.m_cameraIdxTextBox[previewCamNum].Text;
                }
                // In multi-camera mode the popup uses a ratio of 1.0 and the play icon goes onto
                // the box itself. Otherwise the popup gets a ratio constant, with the play icon
                // passed to it only for NXR, and the box overlay is cleared.
                if (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked)
                {
                    this.m_playbackThumbnailCtrl.SetImage(((PictureBox) sender).BackgroundImage, null, camLabel, true, "", ((PictureBox) sender).Size, 1.0);
                    lock (this.m_lockImages)
                    {
                        ((PictureBox) sender).Image = Resources.pb_play;
                    }
                }
                else
                {
                    if (this.m_isNXR)
                    {
                        this.m_playbackThumbnailCtrl.SetImage(((PictureBox) sender).BackgroundImage, Resources.pb_play, camLabel, true, "", ((PictureBox) sender).Size, IMAGE_PREVIEW_RATIO_LARGE_FOR_NXR);
                    }
                    else
                    {
                        this.m_playbackThumbnailCtrl.SetImage(((PictureBox) sender).BackgroundImage, null, camLabel, true, "", ((PictureBox) sender).Size, IMAGE_PREVIEW_RATIO);
                    }
                    lock (this.m_lockImages)
                    {
                        ((PictureBox) sender).Image = null;
                    }
                }
                if (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked)
                {
                    this.m_playbackThumbnailCtrl.SetUseHandCursor(false);
                }
                else if (this.m_isNXR)
                {
                    this.m_playbackThumbnailCtrl.SetUseHandCursor(true);
                }
                else
                {
                    this.m_playbackThumbnailCtrl.SetUseHandCursor(false);
                }
                // Stores the hovered box on the popup so that code working with the popup can tell
                // which box opened it.
                this.m_poperContainerForPlaybackThumbnail.Tag = (Control) sender;
                if (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked)
                {
                    this.m_poperContainerForPlaybackThumbnail.Show((Control) sender, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
                }
                else
                {
                    // With the Left direction, the popup's right edge sits at the given x. For a
                    // 300x200 popup over a 160x120 box, the point is (300 - 70, -40) = (230, -40).
                    // The popup then spans -70 to 230 across and -40 to 160 down, which centres it
                    // on the box.
                    this.m_poperContainerForPlaybackThumbnail.Show((Control) sender, new Point(this.m_playbackThumbnailCtrl.Size.Width - ((this.m_playbackThumbnailCtrl.Size.Width - ((PictureBox) sender).Width) / 2), -((this.m_playbackThumbnailCtrl.Size.Height - ((PictureBox) sender).Height) / 2)), ToolStripDropDownDirection.Left);
                }
            }
        }

        /// <summary>
        /// Hides the popup and clears the play overlay only in multi-camera mode. In other modes,
        /// leaving the box leaves the popup as it is.
        /// </summary>
        private void pictureBoxPreview2_MouseLeave(object sender, EventArgs e)
        {
            if (this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked)
            {
                this.m_poperContainerForPlaybackThumbnail.Hide();
                lock (this.m_lockImages)
                {
                    ((PictureBox) sender).Image = null;
                }
            }
        }

        private void UpdateSelectedDateTimeGUI()
        {
            // BeginInvoke queues the update on the control's UI thread and returns at once, so the
            // controls are refreshed after the caller finishes.
            base.BeginInvoke(new MethodInvoker(this.UpdateSelectedDateTimeGUIInOtherThread));
        }

        /// <summary>
        /// Copies the date-time picker value into the calendar, the hour and minute spinners and
        /// the text box. Any exception stops the remaining updates without reaching the caller.
        /// </summary>
        private void UpdateSelectedDateTimeGUIInOtherThread()
        {
            try
            {
                this.monthCalendarDateSelection.SelectionStart = this.dateTimePickerSelectedDateTime.Value;
                this.monthCalendarDateSelection.SelectionEnd = this.dateTimePickerSelectedDateTime.Value;
                this.numericUpDownSearchHour.Value = this.dateTimePickerSelectedDateTime.Value.Hour;
                this.numericUpDownSearchMin.Value = this.dateTimePickerSelectedDateTime.Value.Minute;
                if (this.richTextBoxSelectedDateTime != null)
                {
                    this.richTextBoxSelectedDateTime.Text = this.dateTimePickerSelectedDateTime.Value.ToString("dd-MMM,yyyy HH:mm (ddd)", this.m_cultureInfo);
                    this.richTextBoxSelectedDateTime.SelectAll();
                    // Removes the previous highlight by painting the whole text in the control
                    // colour, then highlights only the field that matches the zoom level.
                    this.richTextBoxSelectedDateTime.SelectionBackColor = SystemColors.Control;
                    this.richTextBoxSelectedDateTime.DeselectAll();
                    // In the text "dd-MMM,yyyy HH:mm (ddd)", the minutes start at offset 15, the
                    // hour at 12, the day at 0 and the month name at 3. Those offsets hold only
                    // when the culture's month abbreviation is three characters long.
                    if ((this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN) || (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS))
                    {
                        this.richTextBoxSelectedDateTime.Select(15, 2);
                    }
                    else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
                    {
                        this.richTextBoxSelectedDateTime.Select(12, 2);
                    }
                    else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
                    {
                        this.richTextBoxSelectedDateTime.Select(0, 2);
                    }
                    else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MONTH)
                    {
                        this.richTextBoxSelectedDateTime.Select(3, 3);
                    }
                    // The highlight colour is yellow with an alpha value of 50.
                    this.richTextBoxSelectedDateTime.SelectionBackColor = Color.FromArgb(50, Color.Yellow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects a camera by a click in the central 40x40 px square, where MouseMove shows the
        /// hand cursor. This only works in multi-camera or NXR mode, only on a box with a
        /// thumbnail, and only while that camera's select button is enabled.
        /// </summary>
        private void pictureBoxPreview1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((this.m_forceToMultiCamSupport || this.toolStripButtonEnableMultiCamPlayback.Checked) || this.m_isNXR)
            {
                PictureBox box = (PictureBox) sender;
                if ((((e.X >= ((box.Width / 2) - 20)) && (e.X <= ((box.Width / 2) + 20))) && ((e.Y >= ((box.Height / 2) - 20)) && (e.Y <= ((box.Height / 2) + 20)))) && (((PictureBox) sender).BackgroundImage != null))
                {
                    int index = this.GetPreviewCamNum((PictureBox) sender);
                    if (this.m_previewSelectButton[index].Enabled)
                    {
                        // Converts the on-page camera number to a global index. If
                        // GetMaxNumOfCamInPlaybackSecion returned 16, camera 3 in section 1 would
                        // become 19.
                        this.m_selectedCamIndex = (this.m_currentSelectedSection * this.GetMaxNumOfCamInPlaybackSecion()) + index;
                        if (this.OnCamSelectionChangedEvent != null)
                        {
                            this.OnCamSelectionChangedEvent(this.m_selectedCamIndex);
                        }
                        if (this.OnPlaybackSelectedDateTimeEvent != null)
                        {
                            this.OnPlaybackSelectedDateTimeEvent(this.m_selectedDateTime, false, 0);
                        }
                        Console.WriteLine("Hide..............8");
                        this.m_poperContainerForPlaybackThumbnail.Hide();
                        this.recordingLogBarPanel.Invalidate();
                        this.recordingLogDateTimePanel.Invalidate();
                    }
                }
            }
        }

        private void pictureBoxPreview1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same selection as the hot-spot click, but any double-click on a box with a thumbnail
        /// counts, in every mode.
        /// </summary>
        private void pictureBoxPreview1_DoubleClick(object sender, EventArgs e)
        {
            if (((PictureBox) sender).BackgroundImage != null)
            {
                int index = this.GetPreviewCamNum((PictureBox) sender);
                this.m_selectedCamIndex = (this.m_currentSelectedSection * this.GetMaxNumOfCamInPlaybackSecion()) + index;
                if (this.OnCamSelectionChangedEvent != null)
                {
                    this.OnCamSelectionChangedEvent(this.m_selectedCamIndex);
                }
                if (this.OnPlaybackSelectedDateTimeEvent != null)
                {
                    this.OnPlaybackSelectedDateTimeEvent(this.m_selectedDateTime, false, 0);
                }
                Console.WriteLine("Hide..............8");
                this.m_poperContainerForPlaybackThumbnail.Hide();
                this.recordingLogBarPanel.Invalidate();
                this.recordingLogDateTimePanel.Invalidate();
            }
        }

        /// <summary>
        /// Same action as the PageUp key in SetKeyDown: a page refresh request with 0, then a move
        /// to the previous log.
        /// </summary>
        private void btnReload_Click_1(object sender, EventArgs e)
        {
            if (this.PlaybackMenuPageRefreshRequested != null)
            {
                this.PlaybackMenuPageRefreshRequested(0);
            }
            if (this.OnGoToLogPreviousEvent != null)
            {
                this.OnGoToLogPreviousEvent();
            }
        }

        /// <summary>
        /// Toggles a camera in the multi-camera selection list. The Tag is shifted back to a camera
        /// number with lower bounds only. For example, with 9 cameras Tag 8 gives camera 5, and
        /// with 12 cameras any Tag from 7 up is reduced by 3.
        /// </summary>
        private void btnPreviewImageSelect1_Click(object sender, EventArgs e)
        {
            int tag = (int) ((Button) sender).Tag;
            int camNum = tag;
            if (this.m_maxCamNum == 8)
            {
                if (tag >= 8)
                {
                    camNum = tag - 4;
                }
            }
            else if (this.m_maxCamNum == 9)
            {
                if (tag >= 8)
                {
                    camNum = tag - 3;
                }
            }
            else if ((this.m_maxCamNum == 12) && (tag >= 7))
            {
                camNum = tag - 3;
            }
            // The first click adds the camera and shows a tick on the button at the Tag index. The
            // next click removes it and clears the tick, so the list never holds the same camera
            // twice.
            if (!this.m_selectedCamIndexList.Contains(camNum))
            {
                this.m_previewSelectButton[tag].BackgroundImage = Resources.Tick;
                this.m_selectedCamIndexList.Add(camNum);
            }
            else
            {
                this.m_previewSelectButton[tag].BackgroundImage = null;
                this.m_selectedCamIndexList.Remove(camNum);
            }
            this.UpdateSelectedCamChanged();
        }

        private void pictureBoxPreview1_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox) sender;
            if ((((e.X >= ((box.Width / 2) - 20)) && (e.X <= ((box.Width / 2) + 20))) && (e.Y >= ((box.Height / 2) - 20))) && (e.Y <= ((box.Height / 2) + 20)))
            {
                box.Cursor = Cursors.Hand;
            }
            else
            {
                box.Cursor = Cursors.Default;
            }
        }

        public DateTime GetLastManualSelectedDateTime()
        {
            return this.m_lastManualSelectedDateTime;
        }

        /// <summary>
        /// Saves the current index as the temporary index and stores dt as both the last manual and
        /// the temporary manual date-time, so all three stay in step.
        /// </summary>
        public void SetLastManualSelectedDateTime(DateTime dt)
        {
            try
            {
                this.m_lastTempSelectedDateTimeIndex = this.m_selectedDateTimeIndex;
                this.m_lastManualSelectedDateTime = this.m_lastTempManualSelectedDateTime = dt;
                Console.WriteLine("dt=" + dt.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            catch (Exception exception)
            {
                AsyncLogWriter.logCatch(this, exception);
            }
        }

        /// <summary>
        /// Spreads the MAX_NUM_OF_RECORDING_LOG + 1 date labels evenly across the log bar. The
        /// +Width/2 and -Width/2 terms cancel, so x = LEFT_MARGIN_TO_DATETIME -
        /// btnDeselectAll.Width + i * step. The step is an integer quotient: with 700 px available
        /// and 14 labels, each label sits 50 px after the one before.
        /// </summary>
        private void splitContainer1_Panel1_ClientSizeChanged(object sender, EventArgs e)
        {
            if (this.m_datetimeIdxLbl != null)
            {
                for (short i = 0; i < (Global.MAX_NUM_OF_RECORDING_LOG + 1); i = (short) (i + 1))
                {
                    if (this.m_datetimeIdxLbl[i] != null)
                    {
                        this.m_datetimeIdxLbl[i].Location = new Point(((((this.m_datetimeIdxLbl[0].Width / 2) + (LEFT_MARGIN_TO_DATETIME - btnDeselectAll.Width)) + (i * ((((this.recordingLogBarPanel.Width - this.tableLayoutPanelNavigationTools.Width) - 25) - LEFT_MARGIN_TO_DATETIME) / ((int) (Global.MAX_NUM_OF_RECORDING_LOG + 1))))) - (this.m_datetimeIdxLbl[0].Width / 2)), TOP_MARGIN_FROM_TITLE_TO_DATETIME);
                    }
                }
            }
        }

        public void SetKeyDown(WinKeyboardInput.Keys key)
        {
            // While m_isSkipKeyDown is set, every key is ignored.
            if (!this.m_isSkipKeyDown)
            {
                switch (key)
                {
                    case WinKeyboardInput.Keys.PageUp:
                    case WinKeyboardInput.Keys.NumPad4:
                    case WinKeyboardInput.Keys.Key4:
                        if (this.PlaybackMenuPageRefreshRequested != null)
                        {
                            this.PlaybackMenuPageRefreshRequested(0);
                        }
                        if (this.OnGoToLogPreviousEvent != null)
                        {
                            this.OnGoToLogPreviousEvent();
                        }
                        break;

                    case WinKeyboardInput.Keys.Key5:
                    case WinKeyboardInput.Keys.NumPad5:
                        this.btnAdvancedSearch_Click(this, null);
                        // Blocks the calling thread for 500 ms after the action, so a held key
                        // cannot fire the action again at once.
                        Thread.Sleep(500);
                        break;

                    case WinKeyboardInput.Keys.Key1:
                    case WinKeyboardInput.Keys.NumPad1:
                        this.btnPrevious_Click(this, null);
                        Thread.Sleep(500);
                        break;

                    case WinKeyboardInput.Keys.Key2:
                    case WinKeyboardInput.Keys.NumPad2:
                        this.btnNext_Click(this, null);
                        Thread.Sleep(500);
                        break;

                    case WinKeyboardInput.Keys.Key3:
                    case WinKeyboardInput.Keys.NumPad3:
                    case WinKeyboardInput.Keys.PageDown:
                        if (this.PlaybackMenuPageRefreshRequested != null)
                        {
                            this.PlaybackMenuPageRefreshRequested(0);
                        }
                        if (this.OnGoToLogNextEvent != null)
                        {
                            this.OnGoToLogNextEvent();
                        }
                        break;

                    case WinKeyboardInput.Keys.Key0:
                    case WinKeyboardInput.Keys.NumPad0:
                        this.btnLogPlay_Click(this, null);
                        Thread.Sleep(500);
                        break;

                    case WinKeyboardInput.Keys.LeftArrow:
                        this.btnTnPrevious_Click(this, null);
                        break;

                    case WinKeyboardInput.Keys.UpArrow:
                        if (this.btnLogZoomIn.Enabled)
                        {
                            // The zoom button is disabled before zooming. While it stays disabled,
                            // further Up presses do nothing. The Down case does the same with the
                            // zoom-out button.
                            this.btnLogZoomIn.Enabled = false;
                            this.TriggerZoomIn();
                            Thread.Sleep(500);
                        }
                        break;

                    case WinKeyboardInput.Keys.RightArrow:
                        this.btnTnNext_Click(this, null);
                        break;

                    case WinKeyboardInput.Keys.DownArrow:
                        if (this.btnLogZoomOut.Enabled)
                        {
                            this.btnLogZoomOut.Enabled = false;
                            this.TriggerZoomOut();
                            Thread.Sleep(500);
                        }
                        break;
                }
            }
        }

        public bool BypassRepaint
        {
            get
            {
                return this.m_bypassRepaint;
            }
            set
            {
                this.m_bypassRepaint = value;
            }
        }

        /// <summary>
        /// Tells listeners that the multi-camera selection changed, repaints both log panels and
        /// gives focus back to the log bar.
        /// </summary>
        public void UpdateSelectedCamChanged()
        {
            if (this.OnMultiCamSelectionChangedEvent != null)
            {
                this.OnMultiCamSelectionChangedEvent();
            }
            this.recordingLogBarPanel.Invalidate();
            this.recordingLogDateTimePanel.Invalidate();
            this.recordingLogBarPanel.Focus();
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
        }

        public ReqThumbnailModes GetReqThumbnailMode()
        {
            return this.m_reqThumbnailModes;
        }

        /// <summary>
        /// Maps the selected tab to a thumbnail mode and records it as the preferred mode too. Any
        /// other tab keeps the current mode, but listeners are still notified.
        /// </summary>
        private void tabControlExtraFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlExtraFunction.SelectedTab == this.tabPagePreview)
            {
                this.m_reqThumbnailModes = ReqThumbnailModes.AllThumbnailModes;
            }
            else if (this.tabControlExtraFunction.SelectedTab == this.tabPageTNSearchMode)
            {
                this.m_reqThumbnailModes = ReqThumbnailModes.ThumbnailSearchMode;
                try
                {
                    // The tab title gets the search camera's name. An index outside the text box
                    // array is caught, and the title then stays as it was.
                    this.tabPageTNSearchMode.Text = LangTranslator.Translate("Thumbnail search") + ":" + this.m_cameraIdxTextBox[this.m_selectedTnSearchCamIndex].Text;
                }
                catch
                {
                }
            }
            else if (this.tabControlExtraFunction.SelectedTab == this.tabPageFaceDetection)
            {
                this.m_reqThumbnailModes = ReqThumbnailModes.FaceDetectionImageSingleMode;
            }
            else if (this.tabControlExtraFunction.SelectedTab == this.tabPageFaceDetectionSearch)
            {
                this.m_reqThumbnailModes = ReqThumbnailModes.FaceDetectionImageRangeMode;
            }
            this.m_preferThumbnailModes = this.m_reqThumbnailModes;
            if (this.OnThumnailModeChangedEvent != null)
            {
                this.OnThumnailModeChangedEvent(this.m_reqThumbnailModes);
            }
            if ((this.m_reqThumbnailModes == ReqThumbnailModes.ThumbnailSearchMode) && this.GetIsMultiCamModeEnabled())
            {
                this.btnDeselectAll_Click(this, null);
            }
        }

        public ReqThumbnailModes GetPreferThumbnailMode()
        {
            return this.m_preferThumbnailModes;
        }

        /// <summary>
        /// Moves the search range earlier by MAX_NUM_OF_RECORDING_LOG / 3 steps, using the gap
        /// between the first two blocks as the step. With 12 blocks 10 minutes apart starting at
        /// 09:10, the new start is 08:30. The event is only raised, and the flag and combo only
        /// reset, when a listener exists.
        /// </summary>
        private void btnTNSearchUp_Click(object sender, EventArgs e)
        {
            TimeSpan span = this.m_searchedRecordingLogRange[1] - this.m_searchedRecordingLogRange[0];
            decimal stepMinutes = (decimal) span.TotalMinutes;
            DateTime firstBlockStart = this.m_searchedRecordingLogRange[0];
            if (this.OnChangeThumbnailToMinEvent != null)
            {
                this.m_isZoomedInMin = true;
                this.comboBoxFixedTnSearchTime.SelectedIndex = 0;
                this.OnChangeThumbnailToMinEvent(firstBlockStart.AddMinutes((double) ((-(Global.MAX_NUM_OF_RECORDING_LOG / 3) * stepMinutes))), (int) stepMinutes);
            }
        }

        /// <summary>
        /// Moves the search range later by the same third. The new start is the end of the last
        /// block minus two-thirds of the blocks. With 12 blocks 10 minutes apart from 09:10, the
        /// last block ends at 11:10 and the new start is 11:10 - 80 min = 09:50. This needs at
        /// least MAX_NUM_OF_RECORDING_LOG range entries.
        /// </summary>
        private void btnTNSearchDown_Click(object sender, EventArgs e)
        {
            TimeSpan span = this.m_searchedRecordingLogRange[1] - this.m_searchedRecordingLogRange[0];
            decimal stepMinutes = (decimal) span.TotalMinutes;
            DateTime pastLastBlock = this.m_searchedRecordingLogRange[Global.MAX_NUM_OF_RECORDING_LOG - 1].AddMinutes((double) stepMinutes);
            if (this.OnChangeThumbnailToMinEvent != null)
            {
                this.m_isZoomedInMin = true;
                this.comboBoxFixedTnSearchTime.SelectedIndex = 0;
                this.OnChangeThumbnailToMinEvent(pastLastBlock.AddMinutes((double) ((-((Global.MAX_NUM_OF_RECORDING_LOG / 3) * 2) * stepMinutes))), (int) stepMinutes);
            }
        }

        public void SetSelectedTnSearchCamIndex(int index)
        {
            this.m_selectedTnSearchCamIndex = index;
        }

        public int GetSelectedTnSearchCamIndex()
        {
            return this.m_selectedTnSearchCamIndex;
        }

        /// <summary>
        /// A negative stored index, for example when nothing is selected yet, is reported as 0.
        /// </summary>
        public int GetSelectedDateTimeIndex()
        {
            if (this.m_selectedDateTimeIndex < 0)
            {
                return 0;
            }
            return this.m_selectedDateTimeIndex;
        }

        private void btnTnPrevious_Click(object sender, EventArgs e)
        {
            // Moves the selection to the previous log entry's start time. At index 0 it asks for
            // the previous log page instead. In both cases the selected time is then announced and
            // the panels repaint.
            int selectedDateTimeIndex = this.m_selectedDateTimeIndex;
            if (selectedDateTimeIndex > 0)
            {
                this.m_selectedDateTime = this.m_recordingLog[selectedDateTimeIndex - 1].startDateTime;
                this.m_lastManualSelectedDateTime = this.m_selectedDateTime;
                this.SetSelectedDateTimeIndex(selectedDateTimeIndex - 1);
            }
            else
            {
                this.previousLogBtn_Click(this, null);
            }
            this.m_isZoomedInMin = false;
            if (this.OnChangeSelectedDateTimeEvent != null)
            {
                this.OnChangeSelectedDateTimeEvent(this.m_selectedDateTime);
            }
            this.recordingLogBarPanel.Invalidate();
            this.recordingLogDateTimePanel.Invalidate();
            // Sleeping 100 milliseconds throttles
            // repeated arrow-key steps on the UI thread.
            Thread.Sleep(100);
        }

        private void btnTnNext_Click(object sender, EventArgs e)
        {
            int selectedDateTimeIndex = this.m_selectedDateTimeIndex;
            // Mirror of btnTnPrevious_Click. At the last entry it asks for the next log page, and
            // otherwise it moves to the following entry's start.
            if (selectedDateTimeIndex < (this.m_recordingLog.Length - 1))
            {
                this.m_selectedDateTime = this.m_recordingLog[selectedDateTimeIndex + 1].startDateTime;
                this.m_lastManualSelectedDateTime = this.m_selectedDateTime;
                this.SetSelectedDateTimeIndex(selectedDateTimeIndex + 1);
            }
            else
            {
                this.nextLogBtn_Click(this, null);
            }
            this.m_isZoomedInMin = false;
            if (this.OnChangeSelectedDateTimeEvent != null)
            {
                this.OnChangeSelectedDateTimeEvent(this.m_selectedDateTime);
            }
            this.recordingLogBarPanel.Invalidate();
            this.recordingLogDateTimePanel.Invalidate();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Narrows the search range by pulling the end index in by one. At width one, with end =
        /// start + 1, nothing changes and nothing is raised.
        /// </summary>
        private void btnTnSearchFine_Click(object sender, EventArgs e)
        {
            if ((this.m_tnSearchModeDateTimeStartIndex + 1) != this.m_tnSearchModeDateTimeEndIndex)
            {
                if ((this.m_tnSearchModeDateTimeEndIndex - 1) != this.m_tnSearchModeDateTimeStartIndex)
                {
                    this.m_tnSearchModeDateTimeEndIndex--;
                }
                else
                {
                    this.m_tnSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeStartIndex + 1;
                }
                this.recordingLogBarPanel.Invalidate();
                // The range event fires only when start or end differs from the last range sent,
                // so clicks that change nothing raise no event.
                if ((this.m_tnSearchModeDateTimeStartIndex != this.m_tnLastSearchModeDateTimeStartIndex) || (this.m_tnSearchModeDateTimeEndIndex != this.m_tnLastSearchModeDateTimeEndIndex))
                {
                    this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                    this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                    this.m_isZoomedInMin = false;
                    this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex, this.m_tnSearchModeDateTimeEndIndex);
                }
            }
        }

        /// <summary>
        /// Widens the range by moving the end out by one, up to MAX_NUM_OF_RECORDING_LOG. If the
        /// end is already at the cap, it goes up and back down to the same value, and no event
        /// fires unless the start was clamped from a negative value.
        /// </summary>
        private void btnTnSearchWide_Click(object sender, EventArgs e)
        {
            this.m_tnSearchModeDateTimeEndIndex++;
            if (this.m_tnSearchModeDateTimeStartIndex < 0)
            {
                this.m_tnSearchModeDateTimeStartIndex = 0;
            }
            if (this.m_tnSearchModeDateTimeEndIndex > Global.MAX_NUM_OF_RECORDING_LOG)
            {
                this.m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
            }
            this.recordingLogBarPanel.Invalidate();
            if ((this.m_tnSearchModeDateTimeStartIndex != this.m_tnLastSearchModeDateTimeStartIndex) || (this.m_tnSearchModeDateTimeEndIndex != this.m_tnLastSearchModeDateTimeEndIndex))
            {
                this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                this.m_isZoomedInMin = false;
                this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex, this.m_tnSearchModeDateTimeEndIndex);
            }
        }

        private void monthCalendarDateSelection_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime selectedDate = this.monthCalendarDateSelection.SelectionStart;
            // Keeps the hour and minute already selected and takes only the date from the
            // calendar, with seconds set to 0. Picking 5 March while 14:37 is selected asks for 5
            // March 14:37:00.
            DateTime newDateTime = new DateTime(selectedDate.Year, this.monthCalendarDateSelection.SelectionStart.Month, this.monthCalendarDateSelection.SelectionStart.Day, this.m_selectedDateTime.Hour, this.m_selectedDateTime.Minute, 0);
            if (this.OnGoToLogDateTimeEvent != null)
            {
                this.OnGoToLogDateTimeEvent(newDateTime, true);
            }
        }
    }
}
