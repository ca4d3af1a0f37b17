/*
 * Paints the recording-log timeline panel. It draws vertical time gridlines, one background bar
 * per camera, and a colored segment for each log slot and camera bit. It adds alarm, motion,
 * video-loss and other event icons in rows below the camera bars, the red selected-time marker,
 * and, in thumbnail search modes, the chosen start/end range. Every X position uses one column
 * formula: label half-width plus LEFT_MARGIN_TO_DATETIME plus index times an integer column width.
 * Painting also has side effects: it syncs the date-time pickers, the advanced search form and the
 * camera combo box, raises OnChangeSelectedDateTimeEvent, and moves or hides the production report
 * button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Windows.Forms;
using CommonClass;

using RenroVex;
using CalroZa;
using QuanoVo;

using FenriNia;

using LangTranslationLib;

using ProjectGlobal;

using LanreTia;
using System.Diagnostics.Eventing.Reader;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Handles Paint for recordingLogBarPanel. It reuses shared pen, brush, point and rectangle
        /// fields, so each section below first sets the color, width and geometry it needs instead
        /// of relying on what an earlier section left behind.
        /// </summary>
        private void recordingLogBarPanel_Paint(object sender, PaintEventArgs e)
        {
            // Reentrancy guard. If anything called from inside this handler causes the panel to
            // repaint synchronously, the nested call returns at once instead of drawing over a
            // half-finished frame. Examples are UpdateSelectedDateTimeGUI or an
            // OnChangeSelectedDateTimeEvent handler.
            if (m_isUpdatingRecordingLogBarPanel)
            {
                return;
            }

            m_isUpdatingRecordingLogBarPanel = true;
            // The finally block below clears the guard flag even if drawing throws. Without it, an
            // exception would leave the flag set and every later paint would return without
            // drawing.
            try
            {
                Graphics g = e.Graphics;
                
                // Restores the shared pen and brushes to their base state on every paint. Later
                // steps change them, such as the green fill color at the end of the range drawing
                // or the red alarm text brush. Without this reset, those changes would carry into
                // the next frame.
                m_logLinePen.DashStyle = DashStyle.Solid;
                m_logLinePen.Color = SystemColors.ControlDark;
                m_logLinePen.Width = 2;
                m_recordingLogBGBrush.Color = Color.LightGray;
                m_recordingLogSearchModeDateTimeBrush.Color = Color.FromArgb(30, SystemColors.ControlDark);
                m_recordingLogSearchModeDateTimeBrush2.Color = Color.FromArgb(30, Color.Orange);
                m_recordingLogAllThumbnailBrush.Color = Color.FromArgb(80, Color.Red);
               
                // Draws MAX_NUM_OF_RECORDING_LOG + 1 vertical gridlines, indices 0 through
                // MAX_NUM_OF_RECORDING_LOG, so the last line closes the final slot. The column
                // width is (panel width − navigation table width − 25 − LEFT_MARGIN_TO_DATETIME)
                // divided by (MAX + 1) using integer division. For example, a usable width of 1000
                // with 100 columns gives 10 px per column, so line i sits at base + 10·i.
                for (short i = 0; i < (Global.MAX_NUM_OF_RECORDING_LOG + 1); i++)
                {
                    //set position for datetime line bar
                    m_recordingLogTopPos.X = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                    // Top and bottom points share the same X, so each gridline is vertical and
                    // runs from the panel top to 5 px above its bottom edge.
                    m_recordingLogTopPos.Y = 0;

                    m_recordingLogButtomPos.X = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                    m_recordingLogButtomPos.Y = recordingLogBarPanel.Height - 5;

                    // Every ((MAX + 1) / 8)-th line, counting from index 0, is drawn darker gray
                    // and the rest light gray, splitting the timeline into eight major divisions.
                    // For example, with MAX + 1 = 96 the darker lines fall at 0, 12, 24, … 84.
                    if ((i % (((Global.MAX_NUM_OF_RECORDING_LOG + 1) / 8))) == 0)
                    {
                        m_logLinePen.Color = Color.Gray;
                    }
                    else
                    {
                        m_logLinePen.Color = Color.LightGray;
                    }

                    g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                }


                //draw all log record bar for all selected camera
                m_logLinePen.Color = Color.Red;
                m_logLinePen.Width = 3;
                // Each camera bar's height is the date-time label height minus BAR_HEIGHT_MARGIN.
                // The same value is reused for every log segment and event rectangle below, so
                // they line up with their camera bars.
                int camBarHeight = m_datetimeIdxLbl[0].Height - BAR_HEIGHT_MARGIN;

                //draw bar for each camera
                for (short i = 0; i < m_maxCamNum; i++)
                {
                    // Every camera row starts at the X of gridline 0.
                    m_recordingLogBgBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2);
                    // Rows split (panel height − BUTTOM_MARGIN_TO_BAR − 4) evenly among
                    // m_maxCamNum cameras, starting 4 px down and offset by half the bar margin.
                    // For example, a height of 300 with a bottom margin of 40 and 4 cameras gives
                    // a 64 px row pitch, so camera 2 starts at 4 + 128 + margin/2. The same Y
                    // formula with m_maxCamNum in place of i gives the first row below the
                    // cameras, which the event rows use.
                    m_recordingLogBgBar.Y = 4 + i * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                    // The width runs from the bar's own X to the X of gridline
                    // MAX_NUM_OF_RECORDING_LOG. The bar therefore spans all MAX slot columns and
                    // stops at the last gridline, leaving the extra boundary column uncovered.
                    m_recordingLogBgBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - m_recordingLogBgBar.X;
                    m_recordingLogBgBar.Height = camBarHeight;

                    //draw bar for each camera background
                    g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);

                    // Before every fourth camera row (0, 4, 8, …), a 1 px light-gray rule is drawn
                    // 5 px above the bar to group cameras visually. The rectangle is changed in
                    // place, but the next iteration recomputes all four fields.
                    if ((i % 4) == 0)
                    {
                        m_recordingLogBGBrush.Color = Color.LightGray;
                        m_recordingLogBgBar.Y = m_recordingLogBgBar.Y - 5;
                        m_recordingLogBgBar.Height = 1;

                        g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);
                        m_recordingLogBGBrush.Color = Color.LightGray;
                    }
                }

                //draw line bar video loss, motion, event, alarm
                m_logLinePen.Color = Color.Blue;
                // Draws full-width 1 px horizontal rules at the panel top and at three offsets
                // below the camera rows. The offsets are 0, +100 and +150 from the first row below
                // the last camera. These separate the rows used later for alarm, tamper, PF/NL and
                // other icons.
                m_recordingLogBgBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2);
                m_recordingLogBgBar.Y = 0;
                m_recordingLogBgBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - m_recordingLogBgBar.X;
                m_recordingLogBgBar.Height = 1;

                m_recordingLogBGBrush.Color = Color.LightGray;

                //draw bar for motion
                g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);

                //draw bar for video loss
                m_recordingLogBgBar.Y = 4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);

                //draw bar for event
                m_recordingLogBgBar.Y = 100 + (4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));
                g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);

                //draw bar for alarm
                m_recordingLogBgBar.Y = 150 + (4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));
                g.FillRectangle(m_recordingLogBGBrush, m_recordingLogBgBar);



                //check validity of recording log data
                if (m_recordingLog != null)
                {
                    // A single rectangle is reused for every segment and icon position in the loop
                    // below. Each use sets the fields it needs first.
                    Rectangle recLogBar;
                    recLogBar = new Rectangle();

                    //draw recording log data to each camera bar
                    //draw alarm, event, video loss, motion later
                    for (int i = 0; i < m_recordingLog.Length; i++)
                    {
                        // Entries whose camMask is 0 are skipped entirely, including their alarm,
                        // motion, video-loss, tamper, PF and NL icons and the production button
                        // handling.
                        if (m_recordingLog[i].camMask != 0)
                        {
                            for (int j = 0; j < m_maxCamNum; j++)
                            {
                                // A null m_cameraMonitorRight array means every camera is drawn.
                                // Otherwise only cameras whose entry is true get a segment or
                                // audio stripe.
                                if (m_cameraMonitorRight == null || m_cameraMonitorRight[j] == true)
                                {
                                    bool thumbnailExist = false;
                                    bool isAudioExist = false;
                                    
                                    // audioChannelIdx and camMask are bitmasks with bit j meaning
                                    // camera row j. For example, camMask 0b0101 paints rows 0 and
                                    // 2 in this slot.
                                    if ((m_recordingLog[i].audioChannelIdx & (0x01 << j)) > 0)
                                    {
                                        isAudioExist = true;
                                    }

                                    if ((m_recordingLog[i].camMask & (0x01 << j)) > 0)
                                    {
                                        // The segment spans exactly one column, from gridline i to
                                        // gridline i+1. The width is computed as the difference of
                                        // the two X positions, so adjacent segments meet without
                                        // gaps.
                                        recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                        recLogBar.Y = 4 + j * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                                        recLogBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i + 1) * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - recLogBar.X;
                                        recLogBar.Height = camBarHeight;

                                        // When the camera's index text box is empty, the segment
                                        // uses the shared brush at alpha 120, a translucent lime
                                        // or yellow. Otherwise it uses opaque Lime or Yellow. In
                                        // both cases, bit 0x08 of remarkIdx selects lime over
                                        // yellow.
                                        if (m_cameraIdxTextBox[j].Text == "")
                                        {
                                            if ((m_recordingLog[i].remarkIdx & 0x08) > 0)
                                            {
                                                m_recordingLogBGBrush.Color = Color.FromArgb(120, Color.Lime);
                                            }
                                            else
                                            {
                                                m_recordingLogBGBrush.Color = Color.FromArgb(120, Color.Yellow);
                                            }
                                            g.FillRectangle(m_recordingLogBGBrush, recLogBar); 
                                        }
                                        else
                                        {
                                            if ((m_recordingLog[i].remarkIdx & 0x08) > 0)
                                            {
                                                g.FillRectangle(Brushes.Lime, recLogBar); 
                                            }
                                            else
                                            {
                                                g.FillRectangle(Brushes.Yellow, recLogBar); 
                                            }

                                            // On NXR units the row index is turned into an
                                            // absolute camera index by adding the current section
                                            // number times the cameras per section. For example,
                                            // row 1 in section 2 with 4 cameras per section
                                            // becomes 9, which is what the search result lookup
                                            // expects.
                                            int index = j;

                                            if (m_isNXR)
                                            {
                                                index = index + (m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion());
                                            }
                                            bool condition = true;


                                            if (condition)
                                            {
                                                // The thumbnail stripe is shown only while the extra
                                                // function panel is visible and the search result
                                                // list holds an item for this camera between this
                                                // slot's start time and the next slot's time. A
                                                // found item (index ≥ 0) paints the top third of the
                                                // segment orange and is remembered for the audio
                                                // stripe placement.
                                                if (condition && panelExtraFunction.Visible && RemoteDataSearchCtrl.GetSearchResultIndexExistInSearchResultItemList(m_searchResultItemList, index, m_recordingLog[i].startDateTime, GetNextDateTimeInRecordingLog(i)) >= 0)
                                                {
                                                    thumbnailExist = true;
                                                    g.FillRectangle(Brushes.Orange, new Rectangle(recLogBar.X, recLogBar.Y, recLogBar.Width, (recLogBar.Height / 3)));
                                                }
                                            }
                                        }
                                    }
                                    // The blue audio stripe takes the top third of the segment.
                                    // When the orange thumbnail stripe already occupies that
                                    // third, it moves down to the middle third, so both stay
                                    // visible.
                                    if (isAudioExist)
                                    {
                                        if (thumbnailExist)
                                        {
                                            
                                            g.FillRectangle(Brushes.Blue, new Rectangle(recLogBar.X, recLogBar.Y + (recLogBar.Height / 3), recLogBar.Width, (recLogBar.Height / 3)));
                                        }
                                        else
                                        {
                                            g.FillRectangle(Brushes.Blue, new Rectangle(recLogBar.X, recLogBar.Y, recLogBar.Width, (recLogBar.Height / 3)));
                                        }
                                    }
                                    
                                }
                            }

                            //draw alarm recording log icon
                            if (m_recordingLog[i].alarmMask > 0 || m_recordingLog[i].alarmTamperMask > 0)
                            {
                                // Alarm and alarm-tamper icons share the first row below the last
                                // camera bar, at the slot's column. The tamper image wins when
                                // alarmTamperMask has any bit set.
                                recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                recLogBar.Y = 4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                                recLogBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i + 1) * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - recLogBar.X;
                                recLogBar.Height = camBarHeight;

                                if (m_recordingLog[i].alarmTamperMask > 0)
                                {
                                    g.DrawImage(m_alarmTamperImg, new Point(recLogBar.X, recLogBar.Y));
                                }
                                else
                                {
                                    g.DrawImage(m_alarmImg, new Point(recLogBar.X, recLogBar.Y));
                                }

                                //draw number of sensor near alarm icon
                                string alarmIdxList = "";
                                string strAlarmListTruncatedInd = "...";
                                bool appendInd = false;
                                int alarmCounter = 0;

                                // Builds a comma-separated list of 1-based sensor numbers whose
                                // bit is set in either alarm mask. The first two are always added.
                                // Each later number is added only if the measured string still
                                // fits within one column width. The first one that does not fit
                                // sets the truncation flag and ends the scan. For example, bits 0,
                                // 2 and 5 give "1,3,6".
                                for (int k = 0; k < Global.MAX_NUM_OF_SENSOR; k++)
                                {
                                    if ((m_recordingLog[i].alarmTamperMask & (0x01 << k)) > 0 || (m_recordingLog[i].alarmMask & (0x01 << k)) > 0)
                                    {
                                        if (alarmCounter >= 2)
                                        {
                                            string tempAlarmIdxList = alarmIdxList;
                                            tempAlarmIdxList = tempAlarmIdxList + (k + 1).ToString() + ",";
                                            // MeasureString uses the alarm text font and runs on
                                            // the tentative string, trailing comma included, so
                                            // the fit test is slightly conservative.
                                            SizeF alarmIdxListStrWidth = e.Graphics.MeasureString(tempAlarmIdxList, m_recordingLogEventDrawFont);
                                            if (alarmIdxListStrWidth.Width <= recLogBar.Width)
                                            {
                                                alarmIdxList = alarmIdxList + (k + 1).ToString() + ",";
                                                alarmCounter++;
                                            }
                                            else
                                            {
                                                appendInd = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            alarmIdxList = alarmIdxList + (k + 1).ToString() + ",";
                                            alarmCounter++;
                                        }
                                    }
                                }

                                // Removes the trailing comma. The empty check guards Substring,
                                // which would throw on a length of −1 when no bit matched within
                                // MAX_NUM_OF_SENSOR.
                                if (alarmIdxList != "")
                                {
                                    alarmIdxList = alarmIdxList.Substring(0, alarmIdxList.Length - 1);
                                }

                                recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                // The sensor numbers are drawn 25 px below the alarm icon row, in
                                // red, starting 4 px above that Y. When the list was cut short,
                                // "..." goes 10 px lower at the same X.
                                recLogBar.Y = 25 + 4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                                recLogBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i + 1) * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - recLogBar.X;
                                recLogBar.Height = camBarHeight;
                                m_recordingLogBGBrush.Color = Color.Red;

                                g.DrawString(alarmIdxList, m_recordingLogEventDrawFont, m_recordingLogBGBrush, new Point(recLogBar.X, recLogBar.Y - 4));
                                if (appendInd)
                                {
                                    g.DrawString(strAlarmListTruncatedInd, m_recordingLogEventDrawFont, m_recordingLogBGBrush, new Point(recLogBar.X, recLogBar.Y + 6));
                                }                                
                            }

                            //draw motion recording log icon
                            if (m_recordingLog[i].motionMask > 0)
                            {
                                // Each set bit k of motionMask puts a motion icon at the left of
                                // this slot on camera row k, lifted 5 px so it sits across the top
                                // edge of that row's bar. The video-loss loop below does the same
                                // with videoLossMask.
                                for (int k = 0; k < Global.MAX_NUM_OF_SENSOR; k++)
                                {
                                    if ((m_recordingLog[i].motionMask & (0x01 << k)) > 0)
                                    {
                                        recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                        recLogBar.Y = 4 + k * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);

                                        g.DrawImage(m_motionImg, recLogBar.X, recLogBar.Y - 5);
                                    }
                                }
                            }

                            //draw videoloss recording log icon
                            if (m_recordingLog[i].videoLossMask > 0)
                            {
                                for (int k = 0; k < Global.MAX_NUM_OF_SENSOR; k++)
                                {
                                    if ((m_recordingLog[i].videoLossMask & (0x01 << k)) > 0)
                                    {
                                        recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                        recLogBar.Y = 4 + k * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);

                                        g.DrawImage(m_vlImg, recLogBar.X, recLogBar.Y - 5);
                                    }
                                }
                            }

                            //draw tempered recording log icon
                            if ((m_recordingLog[i].otherEventMask & 0x04) > 0)
                            {
                                recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                recLogBar.Y = 50 + (4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));

                                g.DrawImage(m_sysTamperImg, recLogBar.X, recLogBar.Y);
                            }

                            //draw PF Log
                            bool isDataExist = false;
                            if ((m_recordingLog[i].otherEventMask & 0x08) > 0) // PF log icon
                            {
                                recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                recLogBar.Y = 4 + 75 + (m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));

                                g.DrawImage(m_pfImg, recLogBar.X, recLogBar.Y);
                                isDataExist = true;
                            }

                            //draw NL Log
                            if ((m_recordingLog[i].otherEventMask & 0x80) > 0)
                            {
                                recLogBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                // The NL icon uses the PF row when that row is free, and otherwise
                                // drops to a separate row offset by 100, so
                                // the two icons never overlap.
                                if (isDataExist == false)
                                {
                                    recLogBar.Y = 4 + 75 + (m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));
                                }
                                else
                                {
                                    recLogBar.Y = 100 + (4 + m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));
                                }
                                

                                g.DrawImage(m_nlImg, recLogBar.X, recLogBar.Y);
                            }


                            // In production builds this runs once for each slot with a nonzero
                            // camMask. When a production report is loaded, the save button is
                            // centered horizontally at the PF row's Y. Otherwise the button is
                            // hidden.
                            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
                            {
                                if (this.IsLoadProductionReport)
                                {
                                    int YPos = 4 + 75 + (m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2));
                                    btnSaveProductionReport.Location = new Point((this.Width / 2) - (btnSaveProductionReport.Width / 2), YPos);
                                }
                                else
                                {
                                    btnSaveProductionReport.Visible = false;
                                }
                            }
                        }
                    }

                    //draw the selected searching datetime
                    m_logLinePen.Color = Color.Red;
                    m_logLinePen.Width = 3;

                    for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
                    {
                        if (m_selectedDateTimeIndex == i)
                        {
                            m_recordingLogTopPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                            m_recordingLogTopPos.Y = 0;
                            m_recordingLogButtomPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                            m_recordingLogButtomPos.Y = recordingLogBarPanel.Height - 5;

                            g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);

                            // Indices below MAX refer to a log slot and use that slot's start
                            // time. Index MAX is the closing gridline, which has no slot of its
                            // own. For it, GetNextDateTimeInRecordingLog(MAX − 1) supplies the end
                            // of the last slot.
                            if (i < (Global.MAX_NUM_OF_RECORDING_LOG))
                            {
                                // Syncing happens only when the picker differs from the target
                                // time. Because this runs on every paint, the check keeps repeated
                                // repaints from updating the GUI, resetting zoom and raising
                                // OnChangeSelectedDateTimeEvent again for the same selection.
                                if (dateTimePickerSelectedDateTime.Value != m_recordingLog[m_selectedDateTimeIndex].startDateTime)
                                {
                                    dateTimePickerSelectedDateTime.Value = m_recordingLog[m_selectedDateTimeIndex].startDateTime;
                                    UpdateSelectedDateTimeGUI();

                                    dateTimePickerLog.Value = m_recordingLog[m_selectedDateTimeIndex].startDateTime;
                                    m_formAdvancedPlaybackSearch.SetSelectedDateTime(m_recordingLog[m_selectedDateTimeIndex].startDateTime);
                                    m_isZoomedInMin = false;
                                    if (OnChangeSelectedDateTimeEvent != null)
                                    {
                                        OnChangeSelectedDateTimeEvent(m_recordingLog[m_selectedDateTimeIndex].startDateTime);
                                    }
                                }
                            
                            }
                            else // for last segment bar
                            {
                                DateTime nextDateTime = GetNextDateTimeInRecordingLog(i - 1);
                                if (dateTimePickerSelectedDateTime.Value != nextDateTime)
                                {
                                    dateTimePickerSelectedDateTime.Value = nextDateTime;
                                    UpdateSelectedDateTimeGUI();

                                    dateTimePickerLog.Value = nextDateTime;
                                    m_formAdvancedPlaybackSearch.SetSelectedDateTime(nextDateTime);
                                    m_isZoomedInMin = false;
                                    if (OnChangeSelectedDateTimeEvent != null)
                                    {
                                        OnChangeSelectedDateTimeEvent(nextDateTime);
                                    }
                                }
                            }

                            // The selected-time text box is placed half its width plus 100 px left
                            // of the red line, at Y = 1.
                            m_recordingLogTopPos.X = m_recordingLogTopPos.X - richTextBoxSelectedDateTime.Width / 2 - 100;
                            m_recordingLogTopPos.Y = 1;

                            // Near the right edge (index ≥ MAX − 6), the box is pinned to column
                            // MAX − 3 minus half its width and 150 px. Near the left edge (index ≤
                            // 6), it is pinned to column 3 minus half its width and 50 px. This
                            // keeps it from jumping as the selection moves through the first or
                            // last few columns.
                            if (i >= Global.MAX_NUM_OF_RECORDING_LOG - 6)
                            {
                                m_recordingLogTopPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + (Global.MAX_NUM_OF_RECORDING_LOG - 3) * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                m_recordingLogTopPos.X = m_recordingLogTopPos.X - richTextBoxSelectedDateTime.Width / 2 - 150;
                            }
                            else if (i <= 6)
                            {
                                m_recordingLogTopPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + 3 * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                m_recordingLogTopPos.X = m_recordingLogTopPos.X - richTextBoxSelectedDateTime.Width / 2 - 50;
                            }
                            
                            richTextBoxSelectedDateTime.Location = m_recordingLogTopPos;


                            // The combo box is updated only when m_isTvt is false and
                            // m_selectedCamIndex is within its item count, so an out-of-range
                            // index never reaches SelectedIndex.
                            if (m_isTvt == false && selectedCamComboBox.Items.Count > m_selectedCamIndex)
                            {
                                selectedCamComboBox.SelectedIndex = m_selectedCamIndex;
                            }

                            // Only one column can match the selected index, so the loop stops
                            // after handling it.
                            break;
                        }
                    }

                    GetReqThumbnailMode();

                    // The range overlay is drawn only in thumbnail search or face detection range
                    // mode, only when preview is supported, and only when the recording log is not
                    // null.
                    if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode || GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
                    {
                        if (m_isSupportPreview)
                        {
                            // The range pen is green at alpha 180 when the log is not in MIN
                            // display mode and not zoomed to minutes. Otherwise it is faint gray
                            // at alpha 30. In both cases the width is 9 and the style dash-dot.
                            if (m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN && m_isZoomedInMin == false)
                            {
                                m_logLinePen.Color = Color.FromArgb(180, Color.Green);
                            }
                            else
                            {
                                m_logLinePen.Color = Color.FromArgb(30, Color.Gray);
                            }

                            m_logLinePen.Width = 9;
                            m_logLinePen.DashStyle = DashStyle.DashDot;
                            // startButtomPos remembers the top point of the marker met first in
                            // the left-to-right loop. When the second marker is reached, the fill
                            // rectangle spans from this remembered X to the current X, with a
                            // height equal to the line bottom Y.
                            Point startButtomPos;
                            startButtomPos = new Point();

                            // Working copies let a completed range be shifted by
                            // m_panelMoveDifferent for drawing without changing the stored start
                            // and end indexes.
                            int tempTnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex;
                            int tempTnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex;

                            if (m_tnSearchModeDateTimeRangeSelected)
                            {
                                //process the background time between green drawline.
                                if (m_panelMoveDifferent > 0)
                                {
                                    if (tempTnSearchModeDateTimeStartIndex - m_panelMoveDifferent < 0)
                                    {
                                        tempTnSearchModeDateTimeStartIndex = 0;
                                        tempTnSearchModeDateTimeEndIndex = tempTnSearchModeDateTimeStartIndex + (m_tnSearchModeDateTimeEndIndex - m_tnSearchModeDateTimeStartIndex);
                                    }
                                    else
                                    {
                                        tempTnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent;
                                        tempTnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent;
                                    }
                                }
                                else if (m_panelMoveDifferent < 0)
                                {
                                    if (tempTnSearchModeDateTimeEndIndex - m_panelMoveDifferent > Global.MAX_NUM_OF_RECORDING_LOG)
                                    {
                                        tempTnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
                                        tempTnSearchModeDateTimeStartIndex = Global.MAX_NUM_OF_RECORDING_LOG - (m_tnSearchModeDateTimeEndIndex - m_tnSearchModeDateTimeStartIndex);
                                    }
                                    else
                                    {
                                        tempTnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent;
                                        tempTnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent;
                                    }
                                }

                            }

                            // Walks every gridline column again. Only the columns that match the
                            // range's start or end indexes get a line, label and fill.
                            for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
                            {
                                //set position for datetime line bar
                                m_recordingLogTopPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                m_recordingLogTopPos.Y = 0;

                                m_recordingLogButtomPos.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                                m_recordingLogButtomPos.Y = recordingLogBarPanel.Height - 5;


                                // While the start marker is being dragged, the dragged line is
                                // drawn at start − shift with its own pen. The fixed end line is
                                // drawn at its stored index. Both labels go above the bottom:
                                // start labels two label-heights up and end labels one up, so they
                                // stack instead of overlapping.
                                if (m_tnSearchModeDateTimeStartIndexSelected) // select start datetime
                                {
                                    if (m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent == i)
                                    {
                                        m_recordingLogSearchModeDateTimePen.DashStyle = DashStyle.DashDot;
                                        g.DrawLine(m_recordingLogSearchModeDateTimePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height * 2 - 5), Brushes.White);

                                        // The fill is drawn only at the marker met second from the
                                        // left. If the dragged start has passed the end, the fill
                                        // runs from the end line, remembered earlier, to the
                                        // dragged line. Otherwise this column only becomes the
                                        // remembered left edge.
                                        if (m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent > m_tnSearchModeDateTimeEndIndex)
                                        {
                                            g.FillRectangle(m_recordingLogSearchModeDateTimeBrush, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));
                                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                                        }
                                        else
                                        {
                                            startButtomPos = m_recordingLogTopPos;
                                        }

                                    }

                                    if (m_tnSearchModeDateTimeEndIndex == i)
                                    {
                                        g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height - 5), Brushes.White);

                                        // When the dragged start lies left of the end, the end
                                        // column is the second marker met. The fill therefore
                                        // spans from the remembered start to here, and the cursor
                                        // is set to NoMoveHoriz.
                                        if (m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent < m_tnSearchModeDateTimeEndIndex)
                                        {
                                            g.FillRectangle(m_recordingLogSearchModeDateTimeBrush, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));
                                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                                        }
                                        else
                                        {
                                            startButtomPos = m_recordingLogTopPos;
                                        }
                                    }
                                }
                                else if (m_tnSearchModeDateTimeEndIndexSelected)
                                {
                                    // Mirror of the start-drag case. The dragged end line is drawn
                                    // at end − shift with a 9 px dash-dot pen, and the fixed start
                                    // line at its stored index. The fill is drawn at whichever
                                    // marker the left-to-right loop reaches second.
                                    if (m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent == i)
                                    {
                                        m_recordingLogButtomPosPen.DashStyle = DashStyle.DashDot;
                                        m_recordingLogButtomPosPen.Width = 9;
                                        g.DrawLine(m_recordingLogButtomPosPen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height - 5), Brushes.White);

                                        if (m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent > m_tnSearchModeDateTimeStartIndex)
                                        {
                                            g.FillRectangle(m_recordingLogSearchModeDateTimeBrush, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));
                                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                                        }
                                        else
                                        {
                                            startButtomPos = m_recordingLogTopPos;
                                        }
                                    }

                                    if (m_tnSearchModeDateTimeStartIndex == i)
                                    {
                                        recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                                        g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height * 2 - 5), Brushes.White);

                                        if (m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent < m_tnSearchModeDateTimeStartIndex)
                                        {
                                            g.FillRectangle(m_recordingLogSearchModeDateTimeBrush, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));
                                        }
                                        else
                                        {
                                            startButtomPos = m_recordingLogTopPos;
                                        }

                                    }
                                }
                                else if (m_tnSearchModeDateTimeRangeSelected)
                                {
                                    if (m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN)
                                    {

                                        if (tempTnSearchModeDateTimeEndIndex == i)
                                        {
                                            g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                            CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height - 5), Brushes.White);

                                            g.FillRectangle(m_recordingLogSearchModeDateTimeBrush2, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));

                                        }

                                        if (tempTnSearchModeDateTimeStartIndex == i)
                                        {
                                            startButtomPos = m_recordingLogTopPos;

                                            g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                            CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height * 2 - 5), Brushes.White);
                                            
                                        }
                                        
                                    }


                                }
                                else if (m_tnSearchModeDateTimeStartIndex == i)
                                {
                                    startButtomPos = m_recordingLogTopPos;

                                    g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                    CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height * 2 - 5), Brushes.White);
                                }
                                else if (m_tnSearchModeDateTimeEndIndex == i)
                                {
                                    g.DrawLine(m_logLinePen, m_recordingLogTopPos, m_recordingLogButtomPos);
                                    CalroZa.EnvironmentManager.DrawOutlineText(g, m_datetimeIdxLbl[i].Text, m_datetimeIdxLbl[i].Font, new Point(m_recordingLogButtomPos.X, m_recordingLogButtomPos.Y - m_datetimeIdxLbl[i].Height - 5), Brushes.White);
                                    m_recordingLogSearchModeDateTimeBrush.Color = Color.FromArgb(60, Color.Green);
                                    g.FillRectangle(m_recordingLogSearchModeDateTimeBrush, new Rectangle(startButtomPos.X, startButtomPos.Y, m_recordingLogTopPos.X - startButtomPos.X, m_recordingLogButtomPos.Y));
                                }

                                // In MIN display mode the panel cursor goes back to the default
                                // each column, overriding the NoMoveHoriz set by the drag branches
                                // above.
                                if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
                                {
                                    recordingLogBarPanel.Cursor = Cursors.Default;
                                    
                                }

                            }
                        }
                    }
                    
                }


                //double click box
                for (short i = 0; i < m_maxCamNum; i++)
                {
                    m_recordingLogBgBar.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2);
                    m_recordingLogBgBar.Y = 4 + i * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + (BAR_HEIGHT_MARGIN / 2);
                    m_recordingLogBgBar.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - m_recordingLogBgBar.X;
                    m_recordingLogBgBar.Height = camBarHeight;

                    // The double-click highlight appears only when multi-camera playback is off,
                    // the mode is all-thumbnails or preview is unsupported, there is more than one
                    // camera, and drawing is requested. The row matches when section × cameras per
                    // section + row equals m_selectedCamIndex, which is an absolute camera index.
                    if (!toolStripButtonEnableMultiCamPlayback.Checked)
                    {
                        //draw double-click cam index mark
                        if (GetReqThumbnailMode() == ReqThumbnailModes.AllThumbnailModes || m_isSupportPreview == false)
                        {
                            if (m_maxCamNum != 1 && m_isNeedToDrawSelectedCam)
                            {
                                if (((m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion()) + i) == m_selectedCamIndex)
                                {
                                    m_recordingLogBgBar.X = m_recordingLogBgBar.X - 2;
                                    m_recordingLogBgBar.Y = m_recordingLogBgBar.Y - 2;
                                    m_recordingLogBgBar.Width = m_recordingLogBgBar.Width + 4;
                                    m_recordingLogBgBar.Height = m_recordingLogBgBar.Height + 4;

                                    g.FillRectangle(m_recordingLogAllThumbnailBrush, m_recordingLogBgBar);
                                }
                            }
                        }
                    }
                    
                    //draw clicked filter cam index mark
                    if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode && m_isSupportPreview)
                    {
                        if (m_maxCamNum != 1)
                        {
                            if (i == m_selectedTnSearchCamIndex)
                            {
                                m_recordingLogBgBar.X = m_recordingLogBgBar.X - 2;
                                m_recordingLogBgBar.Y = m_recordingLogBgBar.Y - 2;
                                m_recordingLogBgBar.Width = m_recordingLogBgBar.Width + 4;
                                m_recordingLogBgBar.Height = m_recordingLogBgBar.Height + 4;

                                g.FillRectangle(m_recordingLogAllThumbnailBrush, m_recordingLogBgBar);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Clears the guard so the next Paint event draws normally.
                m_isUpdatingRecordingLogBarPanel = false;
            }
        }
    }
}
