/*
 * Handles pointer movement over the recording-log bar panel, plus the multi-camera, section
 * navigation, context-menu and search-relay actions of the same control. On each real pointer
 * move, the handler first shows or hides the previous and next buttons near the first and last
 * slot lines. During a drag it converts the pointer position into a slot shift. Otherwise it
 * hit-tests every event row of every slot to build a single tooltip. The search result list that
 * the hit test reads comes from SearchResultUnpack, and several handlers here clear the shared
 * selected-camera list before changing mode or section.
 */
namespace VV
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FootageExtractionCtrl;
    using static VV.SDKContainer;
    using LangTranslationLib;
    using ProjectGlobal;
    using System.ServiceProcess;
    using RemoteController;
    using System.Windows.Forms.VisualStyles;
    
    #endregion
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Works out what lies under the pointer on the log bar and updates the navigation buttons,
        /// the drag shift and the tooltip to match. Slots are spaced evenly: slot line i sits at
        /// LEFT_MARGIN_TO_DATETIME plus half the first date label's width plus i times one slot
        /// width. The same geometry is recomputed inline for every row kind below, so a layout
        /// change must be made in every copy.
        /// </summary>
        private void recordingLogBarPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Repeated MouseMove events at an unchanged position are ignored, so the hit testing
            // and tooltip updates run only when the pointer has moved.
            if (m_lastX != e.X || m_lastY != e.Y)
            {
                m_lastX = e.X;
                m_lastY = e.Y;
                
                //previous-log-button
                Point previousBtnMinLocation =
                    new Point(
                        m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME,
                        15);

                // Only the Y of this point is used, and the button is centred vertically at half
                // the height of the date-time panel.
                Point previousBtnMaxLocation = 
                    new Point( 
                        m_datetimeIdxLbl[0].Width/2 + LEFT_MARGIN_TO_DATETIME,
                        recordingLogDateTimePanel.Height);

                // One slot width is the usable bar width divided by MAX_NUM_OF_RECORDING_LOG + 1
                // slots, using integer division. For example, with a bar panel 1000 wide,
                // navigation tools 200 wide, a margin of 30 and 9 logs, the result is (1000 - 200
                // - 25 - 30) / 10 = 74, and the remainder is dropped.
                int interval =
                    (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                    (Global.MAX_NUM_OF_RECORDING_LOG + 1);


                // The difference is not taken as an absolute value. A pointer anywhere to the left
                // of the first slot line, or up to half a slot to its right, therefore shows the
                // previous button.
                if ((e.X - previousBtnMinLocation.X) <= (interval / 2))
                {
                    previousLogBtn.Visible = true;
                    // Places the button just left of the first slot line, with its right edge one
                    // pixel short of the line.
                    previousLogBtn.Location =
                        new Point(
                            previousBtnMinLocation.X - previousLogBtn.Width - 1, previousBtnMaxLocation.Y/2);
                }
                else
                {
                    previousLogBtn.Visible = false;
                }
                
                //next-log-button
                Point nextBtnMinLocation =
                    new Point(
                        m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME+ Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                         (Global.MAX_NUM_OF_RECORDING_LOG + 1)),
                        15);

                // This point sits on slot line MAX_NUM_OF_RECORDING_LOG, the right edge of the
                // last slot, and the same vertical centring is used as for the previous button.
                Point nextBtnMaxLocation =
                    new Point(m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                (Global.MAX_NUM_OF_RECORDING_LOG + 1)
                            ), recordingLogDateTimePanel.Height);

                // Unlike the previous button, this test is symmetric: the pointer must be within
                // half a slot width on either side of the last line.
                if (Math.Abs(e.X-nextBtnMinLocation.X)<=(interval/2))
                {
                    nextLogBtn.Visible = true;
                    // Places the button one pixel to the right of the last slot line.
                    nextLogBtn.Location =
                        new Point(
                            nextBtnMinLocation.X + 1, nextBtnMaxLocation.Y / 2);
                }
                else
                {
                    nextLogBtn.Visible = false;
                }

                //panel moving
                if (m_isPanelMouseDown)
                {
                    // The position is stored on every move while the button is held. The drag
                    // start position and the start slot index are set elsewhere.
                    m_panelMouseMovePosition= e.Location;
                    // Once a drag is in progress, the horizontal distance must exceed 10 pixels,
                    // and the pointer must lie within a tenth of a slot's width of a slot line.
                    if (Math.Abs(m_panelMouseDownPosition.X - m_panelMouseMovePosition.X)>10)
                    {
                        // Scans the slot lines from left to right. The chosen line is the first
                        // one the pointer is no more than a tenth of a slot width to the right of.
                        // With a 74-pixel slot that margin is 7 pixels.
                        for (short i = 0; i < (Global.MAX_NUM_OF_RECORDING_LOG + 1); i++)
                        {
                            
                            Point minLocation =
                                new Point(
                                    m_datetimeIdxLbl[0].Width/2 + LEFT_MARGIN_TO_DATETIME + i*
                                    ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                     (Global.MAX_NUM_OF_RECORDING_LOG + 1)), 15);

                            Point maxLocation =
                                new Point(
                                    m_datetimeIdxLbl[0].Width/ 2 + LEFT_MARGIN_TO_DATETIME + i*
                                    ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                     (Global.MAX_NUM_OF_RECORDING_LOG + 1)), recordingLogDateTimePanel.Height);

                            int slotWidth =
                                (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                (Global.MAX_NUM_OF_RECORDING_LOG + 1);

                            if ((e.X - minLocation.X) <= (slotWidth / 10))
                            {
                                short shift = (short)(m_panelMouseMoveStartIndex - i);

                                // If the shift is unchanged, nothing needs repainting, and the
                                // tooltip handling below still runs for this move.
                                if (m_panelMoveDifferent == shift)
                                {
                                    break;
                                }

                                // A new shift is stored and the bar is repainted. The early return
                                // skips the tooltip hit test for this move.
                                m_panelMoveDifferent = shift;
                                recordingLogBarPanel.Invalidate();
                                
                                return;
                            }
                        }
                    }
                }

                // Records whether any row of any slot produced a tooltip on this move. If none
                // did, the tooltip is cleared at the end.
                bool isToolTipExist = false;

                if (m_recordingLog != null)
                {
                    Rectangle barLocation = new Rectangle();
                    // Each slot is tested in turn against the rows in a fixed order: search
                    // results, per-camera motion and video loss, alarms, system tamper, power
                    // failure, then network loss. The first row that hits stops the later rows for
                    // that slot. The loop still goes on to later slots, and their edges are
                    // inclusive, so on a shared boundary pixel the later slot's tooltip is the one
                    // left set.
                    for (int i = 0; i < m_recordingLog.Length; ++i)
                    {
                        // Text is rebuilt from empty for every slot, so one slot's text never
                        // carries over into another's.
                        string barToolTipText = "";
                        bool isFoundBarPos = false;
                        // Every bar is the first date label's height less BAR_HEIGHT_MARGIN. Half
                        // of that margin is added to each row's Y, so the bar is centred in its
                        // row.
                        int height = m_datetimeIdxLbl[0].Height - BAR_HEIGHT_MARGIN;
                        
                        // Search result bars are tested only while the extra function panel is
                        // visible.
                        if (panelExtraFunction.Visible)
                        {
                            for (int j = 0; j < m_maxCamNum; j++)
                            {
                                barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                                 ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                  (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                                // Row j starts 4 pixels down plus j row heights. A row height is
                                // the panel height minus BUTTOM_MARGIN_TO_BAR and 4, divided by
                                // m_maxCamNum, so m_maxCamNum must not be zero here. For example,
                                // a height of 300, a bottom margin of 40 and 16 cameras give 256 /
                                // 16 = 16, so row 3 starts at 52 plus half the bar margin.
                                barLocation.Y = 4 + j * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) +
                                                BAR_HEIGHT_MARGIN / 2;
                                // The width runs from this slot's line to the next slot's line,
                                // which gives one slot width.
                                barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + (i + 1) *
                                                    ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                     (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                                barLocation.Height = height;


                                if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                    barLocation.Y <= e.Y && e.Y <= barLocation.Y + barLocation.Height)
                                {
                                    int camIndex = j;

                                    if (m_isNXR)
                                    {
                                        // On NXR units the visible rows belong to the current
                                        // section. The row index is therefore offset by the
                                        // section number times the cameras per section. For
                                        // example, row 2 in section 1 with 16 cameras per section
                                        // becomes camera 18.
                                        camIndex = j + m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion();
                                    }

                                    // Looks for a search result for this camera between the slot's
                                    // start time and the following time. A negative index means
                                    // none was found.
                                    int searchResultItemListIndex =
                                        RemoteDataSearchCtrl.GetSearchResultIndexExistInSearchResultItemList(
                                            m_searchResultItemList, camIndex, m_recordingLog[i].startDateTime,
                                            GetNextDateTimeInRecordingLog(i));
                                    if (searchResultItemListIndex < 0)
                                    {
                                        // Leaves the camera loop without a tooltip, so the same
                                        // slot falls through to the motion and video loss rows.
                                        break;
                                    }

                                    // The last slot index takes its end time from
                                    // GetNextDateTimeInRecordingLog instead of reading entry i +
                                    // 1. Every other slot ends at the next entry's start time.
                                    if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                    {
                                        DateTime dt = GetNextDateTimeInRecordingLog(i);
                                                                            
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") + dt;
                                    }
                                    else
                                    {
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") +
                                        m_recordingLog[i + 1].startDateTime;
                                    }
                                    barToolTipText += "\n";
                                    // The second tooltip line is the matched search result's
                                    // description.
                                    barToolTipText += m_searchResultItemList[searchResultItemListIndex].Description;

                                    isFoundBarPos = true;
                                    isToolTipExist = true;

                                    recordingLogToolTip.ToolTipTitle = LangTranslator.Translate("Search result");
                                    recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                    break;
                                }
                            }
                        }
                        
                        if (!isFoundBarPos)
                        {
                            // The per-row scan runs only if some motion or video loss bit is set
                            // for this slot.
                            if (m_recordingLog[i].motionMask > 0 ||
                                m_recordingLog[i].videoLossMask > 0)
                            {
                                // Bit j of each mask corresponds to camera row j, and the row uses
                                // the same geometry as the search result rows. Only rows with a
                                // set bit are hit-tested, so an empty row never produces a
                                // tooltip.
                                for (int j = 0; j < Global.MAX_NUM_OF_SENSOR; j++)
                                {
                                    if ((m_recordingLog[i].motionMask & (1 << j)) > 0 ||
                                        (m_recordingLog[i].videoLossMask & (1 << j)) > 0)
                                    {
                                        barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                                         ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 -
                                                           LEFT_MARGIN_TO_DATETIME) /
                                                          (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                                        barLocation.Y = 4 + j * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) +
                                                        BAR_HEIGHT_MARGIN / 2;
                                        barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME +
                                                            (i + 1) *
                                                            ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 -
                                                              LEFT_MARGIN_TO_DATETIME) /
                                                             (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                                        barLocation.Height = height;
                                        if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                            barLocation.Y <= e.Y && e.Y <= barLocation.Y + barLocation.Height)
                                        {
                                            if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                            {
                                                DateTime tempDateTimeValue = GetNextDateTimeInRecordingLog(i);
                                                barToolTipText += m_recordingLog[i].startDateTime +
                                                                  LangTranslator.Translate(" to ") +
                                                                  tempDateTimeValue;
                                            }
                                            else
                                            {
                                                barToolTipText += m_recordingLog[i].startDateTime +
                                                                  LangTranslator.Translate(" to ") +
                                                                  m_recordingLog[i + 1].startDateTime;
                                            }

                                            barToolTipText += "\n";
                                            // The camera's name is read from the camera index text
                                            // box of row j.
                                            barToolTipText += m_cameraIdxTextBox[j].Text +
                                                              LangTranslator.Translate(": Triggered") + "\n";

                                            isFoundBarPos = true;
                                            isToolTipExist = true;

                                            // The title reflects whichever of the two masks has
                                            // bit j set, and a camera with both bits set gets the
                                            // combined title.
                                            if (((m_recordingLog[i].motionMask & (1 << j)) > 0) &&
                                                ((m_recordingLog[i].videoLossMask & (1 << j)) > 0))
                                            {
                                                recordingLogToolTip.ToolTipTitle =
                                                    LangTranslator.Translate("Motion and video loss event");
                                            }
                                            else if ((m_recordingLog[i].motionMask & (1 << j)) > 0)
                                            {
                                                recordingLogToolTip.ToolTipTitle =
                                                    LangTranslator.Translate("Motion event");
                                            }
                                            else if ((m_recordingLog[i].videoLossMask & (1 << j)) > 0)
                                            {
                                                recordingLogToolTip.ToolTipTitle =
                                                    LangTranslator.Translate("Video loss event");
                                            }

                                            recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!isFoundBarPos)
                        {
                            barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                             ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                              (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                            // The alarm row sits directly below the last camera row. Its Y is the
                            // camera area's start plus m_maxCamNum row heights, with the same
                            // half-margin offset.
                            barLocation.Y = (4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) +
                                             BAR_HEIGHT_MARGIN / 2);
                            barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + (i + 1) *
                                                ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                 (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                            barLocation.Height = height;
                            // Only the alarm row's hit area reaches 25 pixels further down than
                            // the bar height.
                            if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                barLocation.Y <= e.Y && e.Y <= barLocation.Y + 25 + barLocation.Height)
                            {
                                // Any alarm or tamper bit makes the row respond. The text then
                                // lists every sensor with a set bit.
                                if (m_recordingLog[i].alarmMask > 0 || m_recordingLog[i].alarmTamperMask > 0)
                                {
                                    if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                    {
                                        DateTime dt = GetNextDateTimeInRecordingLog(i);
                                                                            
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") + dt;
                                    }
                                    else
                                    {
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") +
                                        m_recordingLog[i + 1].startDateTime;
                                    }
                                    barToolTipText += "\n";
                                    for (int j = 0; j < Global.MAX_NUM_OF_SENSOR; j++)
                                    {
                                        // Per sensor, a tamper bit takes precedence over an alarm
                                        // bit, so a sensor with both set is listed as tampered
                                        // only. Sensor numbers are shown counting from 1.
                                        if ((m_recordingLog[i].alarmTamperMask & (1 << j)) > 0)
                                        {
                                            barToolTipText += (LangTranslator.Translate("Sensor") + " " + (j + 1) + LangTranslator.Translate(": Tampered") + "\n");
                                        }
                                        else if ((m_recordingLog[i].alarmMask & (1 << j)) > 0)
                                        {
                                            barToolTipText += (LangTranslator.Translate("Sensor") + " " + (j + 1) + LangTranslator.Translate(": Triggered") + "\n");
                                        }
                                    }

                                    isFoundBarPos = true;
                                    isToolTipExist = true;
                                    if (isFoundBarPos)
                                    {
                                        recordingLogToolTip.ToolTipTitle = LangTranslator.Translate("Alarm event");
                                        recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                    }
                                }
                            }
                        }

                        if (!isFoundBarPos)
                        {
                            barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                             ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                              (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                            // Each event row below the cameras is found by adding a fixed vertical
                            // offset to the bottom of the camera area. The system tamper row uses
                            // 50, and the power failure row uses 75.
                            barLocation.Y = (50 + (4 + m_maxCamNum *
                                                                    ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR -
                                                                      4) / m_maxCamNum) + BAR_HEIGHT_MARGIN / 2));
                            barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + (i + 1) *
                                                ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                 (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                            barLocation.Height = height;
                            if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                barLocation.Y <= e.Y && e.Y <= barLocation.Y + barLocation.Height)
                            {
                                // Value 4 in otherEventMask marks the system tamper event shown on
                                // this row. The hit area exists even without the bit, but then no
                                // tooltip is set.
                                if ((m_recordingLog[i].otherEventMask & 4) > 0)
                                {
                                    if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                    {
                                        DateTime dt = GetNextDateTimeInRecordingLog(i);
                                                                            
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") + dt;
                                    }
                                    else
                                    {
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") +
                                        m_recordingLog[i + 1].startDateTime;
                                    }
                                    
                                    isFoundBarPos = true;
                                    isToolTipExist = true;
                                    if (isFoundBarPos)
                                    {
                                        recordingLogToolTip.ToolTipTitle = LangTranslator.Translate("System tamper event");
                                        recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                    }
                                }
                            }
                        }

                        if (!isFoundBarPos)
                        {
                            barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                             ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                              (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                            // The power failure row sits 75 pixels below the bottom of the camera
                            // area, under the system tamper row.
                            barLocation.Y = (75 + (4 + m_maxCamNum *
                                                   ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) /
                                                    m_maxCamNum) + BAR_HEIGHT_MARGIN / 2));
                            barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + (i + 1) *
                                                ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                 (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                            barLocation.Height = height;
                            if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                barLocation.Y <= e.Y && e.Y <= barLocation.Y + barLocation.Height)
                            {
                                // Value 8 in otherEventMask marks a power failure.
                                if ((m_recordingLog[i].otherEventMask & 8) > 0)
                                {
                                    if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                    {
                                        DateTime dt = GetNextDateTimeInRecordingLog(i);
                                                                            
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") + dt;
                                    }
                                    else
                                    {
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") +
                                        m_recordingLog[i + 1].startDateTime;
                                    }

                                    isFoundBarPos = true;
                                    isToolTipExist = true;
                                    if (isFoundBarPos)
                                    {
                                        recordingLogToolTip.ToolTipTitle = LangTranslator.Translate("Power failure event");
                                        recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                    }
                                }
                            }
                        }

                        if (!isFoundBarPos)
                        {
                            barLocation.X = (LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2 + i *
                                             ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                              (Global.MAX_NUM_OF_RECORDING_LOG + 1)));
                            // The network loss row moves down to 100 only when the power failure
                            // bit is set. Without that bit it takes the 75-pixel position the
                            // power failure row would use.
                            if ((m_recordingLog[i].otherEventMask & 8) > 0)
                            {
                                barLocation.Y = (100 + (4 + m_maxCamNum *
                                                                            ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR -
                                                                              4) / m_maxCamNum) + BAR_HEIGHT_MARGIN / 2));
                            }
                            else
                            {
                                barLocation.Y = (75 + (4 + m_maxCamNum *
                                                       ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) /
                                                        m_maxCamNum) + BAR_HEIGHT_MARGIN / 2));
                            }

                            barLocation.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + (i + 1) *
                                                ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) /
                                                 (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - barLocation.X;
                            barLocation.Height = height;
                            if (barLocation.X <= e.X && e.X <= barLocation.X + barLocation.Width &&
                                barLocation.Y <= e.Y && e.Y <= barLocation.Y + barLocation.Height)
                            {
                                // Value 128 in otherEventMask marks a network loss.
                                if ((m_recordingLog[i].otherEventMask & 128) > 0)
                                {
                                    if (i==Global.MAX_NUM_OF_RECORDING_LOG-1)
                                    {
                                        DateTime dt = GetNextDateTimeInRecordingLog(i);
                                                                            
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") + dt;
                                    }
                                    else
                                    {
                                        barToolTipText += m_recordingLog[i].startDateTime + LangTranslator.Translate(" to ") +
                                        m_recordingLog[i + 1].startDateTime;
                                    }

                                    isFoundBarPos = true;
                                    isToolTipExist = true;
                                    if (isFoundBarPos)
                                    {
                                        recordingLogToolTip.ToolTipTitle = LangTranslator.Translate("Network loss event");
                                        recordingLogToolTip.SetToolTip(recordingLogBarPanel, barToolTipText);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // When no bar is under the pointer, the tooltip is hidden and its texts are
                // removed, so a stale text cannot reappear. The bookmark hover flag is cleared at
                // the same time.
                if (!isToolTipExist)
                {
                    this.recordingLogToolTip.Hide(this.recordingLogBarPanel);
                    this.recordingLogToolTip.RemoveAll();
                    m_isMouseOnBookmark = false;                               
                }
            }
        }

        /// <summary>
        /// Raises the close event only if a subscriber is attached.
        /// </summary>
        private void closeRecordingLogToolStripButton_Click(object sender, EventArgs e)
        {
            if (OnCloseRecordingLogEvent != null)
            {
                OnCloseRecordingLogEvent();
            }
        }

        /// <summary>
        /// Sets the shared log tooltip's title just before it appears, based on which legend
        /// picture box or navigation button it belongs to. For any other control, the title from
        /// the previous popup stays.
        /// </summary>
        private void logToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl is PictureBox && ((PictureBox) e.AssociatedControl) == recordingPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Recording");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == alarmPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Alarm event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == motionPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Motion event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == videoLossPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Video loss event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == systemTamperPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("System tamper event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == powerFailurePictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Power failure event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == guardExpiredPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Guard expired event");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == bookmarkPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Bookmarks");
            }
            else if (e.AssociatedControl is PictureBox && ((PictureBox)e.AssociatedControl) == audioPictureBox)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Audio reception");
            }
            else if (e.AssociatedControl is Button && ((Button)e.AssociatedControl) == nextLogBtn)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Click to next datetime");
            }
            else if (e.AssociatedControl is Button && ((Button)e.AssociatedControl) == previousLogBtn)
            {
                logToolTip.ToolTipTitle = LangTranslator.Translate("Click to previous datetime");
            }
        }

        /// <summary>
        /// Shows the tooltip text immediately on hover, anchored to this control. Plain controls
        /// read their text from logToolTip, and ToolStripButtons use their own ToolTipText. Senders
        /// that are neither, and senders with empty text, show nothing.
        /// </summary>
        private void recordingPictureBox_MouseHover(object sender, EventArgs e)
        {
            String toolTipString = "";

            if (sender is Control)
            {
                toolTipString = logToolTip.GetToolTip((Control)sender);
            }
            else if (sender is ToolStripButton)
            {
                toolTipString = ((ToolStripButton) (sender)).ToolTipText;
            }

            if (toolTipString != "")
            {
                logToolTip.Show(toolTipString, this);
            }
        }

        private void cancelMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            controlContextMenuStrip.Hide();
        }
        
        /// <summary>
        /// Asks subscribers to play back from the selected date time, passing false and 0 as the
        /// remaining arguments. The thumbnail popup is then hidden whether or not anyone
        /// subscribed.
        /// </summary>
        private void playbackVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnPlaybackSelectedDateTimeEvent != null)
            {
                OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
            }
            System.Console.WriteLine("Hide..............2");
            m_poperContainerForPlaybackThumbnail.Hide();
        }

        private void backupVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The duplicated recording selection is refreshed before the event, so subscribers
            // back up the current selection.
            UpdateDuplicatedRecSelection();
            if (OnBackupSelectedDateTimeEvent != null)
            {
                OnBackupSelectedDateTimeEvent(m_selectedDateTime);
            }
        }

        /// <summary>
        /// Moves to the previous camera section. The selection mask and the selected camera list
        /// are cleared first, so no camera stays selected across sections.
        /// </summary>
        private void upCamBtn_Click(object sender, EventArgs e)
        {
            ClearSelectedCamMask();
            if (m_selectedCamIndexList!=null && m_selectedCamIndexList.Count>0)
            {
                btnDeselectAll_Click(this, null);
            }
            if (upCamBtn.Enabled)
            {
                // The button is disabled while the switch runs. Nothing in this method re-enables
                // it.
                upCamBtn.Enabled = false;
            }
           
            

            // Section indices count from zero while the checkboxes count from one, so section n
            // switches to checkbox n. In section 0 there is no earlier section and nothing is
            // switched.
            if (m_currentSelectedSection == 1)
            {
                nxrSec1CheckBox_Click(nxrSec1CheckBox, null);
            }
            else if (m_currentSelectedSection == 2)
            {
                nxrSec1CheckBox_Click(nxrSec2CheckBox, null);
            }
            else if (m_currentSelectedSection == 3)
            {
                nxrSec1CheckBox_Click(nxrSec3CheckBox, null);
            }
        }

        /// <summary>
        /// Moves to the next camera section, with the same clearing and disabling as the up button.
        /// </summary>
        private void downCamBtn_Click(object sender, EventArgs e)
        {
            ClearSelectedCamMask();
            if (m_selectedCamIndexList != null && m_selectedCamIndexList.Count > 0)
            {
                btnDeselectAll_Click(this, null);
            }
            
            if (downCamBtn.Enabled)
            {
                downCamBtn.Enabled = false;
            }

            // Section n switches to checkbox n + 2, which is the following section. Only sections
            // 0 to 2 move, and section 3 stays where it is.
            if (m_currentSelectedSection == 0)
            {
                nxrSec1CheckBox_Click(nxrSec2CheckBox, null);
            }
            else if (m_currentSelectedSection == 1)
            {
                nxrSec1CheckBox_Click(nxrSec3CheckBox, null);
            }
            else if (m_currentSelectedSection == 2)
            {
                nxrSec1CheckBox_Click(nxrSec4CheckBox, null);
            }
        }
        
        /// <summary>
        /// Toggles multi-camera playback. Camera name boxes that have text are hidden while the
        /// mode is on and shown when it is off, and boxes with empty text are left alone.
        /// </summary>
        private void toolStripButtonEnableMultiCamPlayback_Click(object sender, EventArgs e)
        {
            toolStripButtonEnableMultiCamPlayback.Checked = !toolStripButtonEnableMultiCamPlayback.Checked;

            for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
            {
                if (m_cameraIdxTextBox[i].Text != "")
                {
                    m_cameraIdxTextBox[i].Visible = !toolStripButtonEnableMultiCamPlayback.Checked;
                }
            }
            // The selection is emptied on every toggle, so a camera list chosen in one mode never
            // carries into the other. Both panels are then repainted.
            m_selectedCamIndexList.Clear();
            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
            recordingLogBarPanel.Focus();

            if (OnMultiCamModeChangedEvent != null)
            {
                // Subscribers receive the new state after the toggle.
                OnMultiCamModeChangedEvent(
                    toolStripButtonEnableMultiCamPlayback.Checked);
            }
        }

        public bool GetIsMultiCamModeEnabled()
        {
            return toolStripButtonEnableMultiCamPlayback.Checked;
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so callers see later changes and can change
        /// the list.
        /// </summary>
        public List<int> GetSelectedMultiCamList()
        {
            return m_selectedCamIndexList;
        }

        /// <summary>
        /// Removes the selection highlight from every preview select button and empties the
        /// selected camera list, keeping the two in step.
        /// </summary>
        public void ClearSelectedCamMask()
        {
            for (int i = 0; i < m_previewSelectButton.Length; i++)
            {
                m_previewSelectButton[i].BackgroundImage = null;
            }
            m_selectedCamIndexList.Clear();
        }

        /// <summary>
        /// Sets the mode without raising the change event and without changing the camera name
        /// boxes, unlike the toolbar click. The deselect-all button is always hidden here.
        /// </summary>
        public void SetIsMultiCamModeEnabled(bool enabled)
        {
            toolStripButtonEnableMultiCamPlayback.Checked = enabled;
            btnDeselectAll.Visible = false;

            if (m_isSupportPreview)
            {
                // Preview select buttons are shown when preview is supported and either
                // multi-camera support is forced or the mode is on. This method never hides them.
                if (m_forceToMultiCamSupport || toolStripButtonEnableMultiCamPlayback.Checked)
                {
                    for (int i = 0; i < m_previewSelectButton.Length; i++)
                    {
                        m_previewSelectButton[i].Visible = true;
                    }
                }
            }

            // Every camera in the section is marked selectable again, and the selection is
            // cleared.
            for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
            {
                m_camAllowedToSelectList[i] = true;
            }
            m_selectedCamIndexList.Clear();
        }

        public void SetMaxNumOfCamAllowedToSelect(int maxNumOfCamAllowedToSelected)
        {
            m_maxNumOfCamAllowedToSelected = maxNumOfCamAllowedToSelected;
        }
        
        /// <summary>
        /// Opens the advanced search form over the bar. Its selection range is initialised to the
        /// current recording log range, and its camera names are refreshed before it is shown and
        /// brought to the front.
        /// </summary>
        private void UpdatePanelExtraGUI(Object sender, EventArgs e)
        {
            // The extra panel's height is the bar panel height minus the bottom of the camera
            // rows, plus 10 pixels. Search result bars are tested
            // only while this panel is visible.
            panelExtraFunction.Height = recordingLogBarPanel.Height -
                                        (4 + m_maxCamNum *
                                         ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) +
                                         BAR_HEIGHT_MARGIN / 2)+10;

            m_formAdvancedPlaybackSearch.InitSelection(m_recordingLogRangeStartDateTime,m_recordingLogRangeEndDateTime);
            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
            UpdateFormAdvancedPlaybackSearchCamName();
            m_formAdvancedPlaybackSearch.Show();
            m_formAdvancedPlaybackSearch.BringToFront();
            return;
        }

        /// <summary>
        /// Forwards the search request to this control's own subscribers with this control as the
        /// sender. Because isSuccess is passed by reference, a subscriber's result reaches the
        /// original caller. With no subscriber it keeps the caller's value.
        /// </summary>
        private void remoteDataSearchCtrl_OnSearchStartEvent(Object sender,
            SearchDataInfoTypes searchDataInfoType,
            DateTime startDateTime,
            DateTime stopDateTime,
            String keyword,
            ulong camNum,
            SearchComPortDataOptions searchFilterOption,
            String data,
            ref bool isSuccess)
        {
            if (OnSearchStartEvent != null)
            {
                OnSearchStartEvent(this, searchDataInfoType, startDateTime,
                    stopDateTime, keyword, camNum, searchFilterOption, data,
                    ref isSuccess);
            }
        }

        /// <summary>
        /// Passes the search outcome to the advanced search form, then copies the form's result
        /// list into m_searchResultItemList, which the mouse-move hit test reads. Both panels are
        /// repainted so the result bars appear.
        /// </summary>
        public void SearchResultUnpack(bool canFind)
        {
            m_formAdvancedPlaybackSearch.UpdateSearchResult(canFind);
            m_searchResultItemList = m_formAdvancedPlaybackSearch.GetSearchResultItemList();
            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
        }
    }
}
