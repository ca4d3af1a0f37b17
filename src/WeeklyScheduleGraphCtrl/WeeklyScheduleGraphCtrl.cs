/*
 * Draws a weekly time grid as a WinForms user control, with seven day columns from Monday to
 * Sunday and hours from 00:00 at the top to 24:00 at the bottom, and paints each Schedule as a
 * vertical bar in its day's column. InitSize derives pixels per hour and per day from the
 * control's size, and Paint and every mouse handler repeat the same time-to-pixel mapping from
 * those values, so they must stay in step. Clicks set IsSelected on the shared schedule list and
 * raise OnScheduleIsSelectedEvent. A press, drag and release on an empty column builds a time
 * range and raises OnMouseDropOnWeekDayEvent. Each of these paths ends with UpdateSchedule to
 * repaint, and a 500 ms timer adds repaints while a schedule is flashing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LangTranslationLib;

namespace WeeklyScheduleGraphCtrl
{
    public partial class WeeklyScheduleGraphCtrl : UserControl, System.IDisposable
    {
        /// <summary>
        /// Column order of the grid: the numeric value of each member (MON = 0 through SUN = 6) is
        /// cast straight to a column index when drawing and hit-testing, so reordering members
        /// moves the columns.
        /// </summary>
        public enum WEEKDAY
        { 
            MON, TUE, WED, THU, FRI, SAT, SUN
        };

        //Schedule Data Class
        public class Schedule
        {
            private WEEKDAY m_weekday;
            /// <summary>
            /// Drawing and hit-testing read only the Hour and Minute of the start and end times and
            /// ignore the date part; an end of 00:00 is drawn as reaching the end of the day.
            /// </summary>
            private DateTime m_startTime;
            private DateTime m_endTime;
            /// <summary>
            /// Written by the click and double-click handlers and read by Paint to choose the
            /// selected border and the semi-transparent fill.
            /// </summary>
            private bool m_isSelected;
            private System.Drawing.Color m_dataColor;
            /// <summary>
            /// The title and content strings are what MouseMove shows in the balloon tooltip while
            /// the pointer is over this bar.
            /// </summary>
            private string m_toolTipTitleMsg;
            private string m_toolTipContentMsg;
            private int m_scheduleID;
            /// <summary>
            /// When true, Paint alternates this bar's border between a highlight colour and black
            /// on each repaint, and keeps the flashing timer running.
            /// </summary>
            private bool m_needToFlashing;


            public int ScheduleID
            {
                get { return m_scheduleID; }
                set { m_scheduleID = value; }
            }

            public string ToolTipTitleMsg
            {
                get { return m_toolTipTitleMsg; }
                set { m_toolTipTitleMsg = value; }
            }

            public string ToolTipContentMsg
            {
                get { return m_toolTipContentMsg; }
                set { m_toolTipContentMsg = value; }
            }

            public Color DataColor
            {
                get { return m_dataColor; }
                set { m_dataColor = value; }
            }
            public bool IsSelected
            {
                get { return m_isSelected; }
                set { m_isSelected = value; }
            }

            public WEEKDAY Weekday
            {
                get { return m_weekday; }
                set { m_weekday = value; }
            }

            public DateTime StartTime
            {
                get { return m_startTime; }
                set { m_startTime = value; }
            }

            public DateTime EndTime
            {
                get { return m_endTime; }
                set { m_endTime = value; }
            }

            public bool NeedToFlashing
            {
                get { return m_needToFlashing; }
                set { m_needToFlashing = value; }
            }

            /// <summary>
            /// A new schedule always starts unselected; the times are stored as given, so a caller
            /// may pass an end earlier than the start and the bar is then drawn from the start's
            /// row to the end's row.
            /// </summary>
            public Schedule(int scheduleID, 
                            WEEKDAY weekday, DateTime startTime, DateTime endTime, 
                            Color dataColor, 
                            string toolTipTitleMsg, string toolTipContentMsg, 
                            bool needToFlashing)
            {
                m_weekday = weekday;
                m_startTime = startTime;
                m_endTime = endTime;
                m_dataColor = dataColor;
                m_toolTipTitleMsg = toolTipTitleMsg;
                m_toolTipContentMsg = toolTipContentMsg;
                m_scheduleID = scheduleID;
                m_needToFlashing = needToFlashing;
                m_isSelected = false;
            }
        }

        /// <summary>
        /// Holds the state of one drag gesture from MouseDown to MouseUp. The times sit on one
        /// fixed calendar day and only their hour and minute matter, so Equals between them
        /// compares clock times alone.
        /// </summary>
        private class DragDropProperties
        {
            public bool IsMouseDown;
            public WEEKDAY WeekDay;
            public DateTime StartTime;
            public DateTime EndTime;
            /// <summary>
            /// Set while the pointer is below the 24:00 line; EndTime then holds 00:00 but means
            /// end of day, which keeps it apart from a drag to the very top of the column.
            /// </summary>
            public bool IsDragToEndOfDay;

            public DragDropProperties()
            {
                IsMouseDown = false;
                WeekDay = WEEKDAY.MON;
                StartTime = new DateTime(2010, 1, 1, 0, 0, 0);
                EndTime = new DateTime(2010, 1, 1, 0, 0, 0);
                IsDragToEndOfDay = false;
            }
        }
        Font m_drawFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(136)));
        /// <summary>
        /// The larger font is used only for today's day title, which DrawOutlineText draws with a
        /// halo.
        /// </summary>
        Font m_drawFontForHighlinedText = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(136)));
        private SolidBrush m_drawBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Titles are in WEEKDAY order and are translated once when the control is created; Paint
        /// indexes this array by column number.
        /// </summary>
        private string[] m_weekDayTitle = { LangTranslator.Translate("MON"), 
                                            LangTranslator.Translate("TUE"),
                                            LangTranslator.Translate("WED"),
                                            LangTranslator.Translate("THU"),
                                            LangTranslator.Translate("FRI"),
                                            LangTranslator.Translate("SAT"),
                                            LangTranslator.Translate("SUN") };

        /// <summary>
        /// Used only as the initial capacity; an ArrayList grows past it, and SetSchedule replaces
        /// the list outright.
        /// </summary>
        public const int MAX_NUM_OF_SCHEDULE = 100;    
        /// <summary>
        /// Every element must be a Schedule, because Paint and the mouse handlers cast each entry
        /// without checking its type.
        /// </summary>
        public ArrayList m_scheduleList = new ArrayList(MAX_NUM_OF_SCHEDULE);
        private const float NUM_OF_HOUR_PER_DAY = 24.0f;
        private const float NUM_OF_DAY_PER_WEEK = 7.0f;
        private const float NUM_OF_MIN_PER_HOUR = 60.0f;
        /// <summary>
        /// 25 lines: one on every hour boundary, including both 00:00 and 24:00.
        /// </summary>
        private const float NUM_OF_HORIZONTAL_LINE = NUM_OF_HOUR_PER_DAY+1.0f;
        private const float FRAME_LINE_SIZE = 1;
        /// <summary>
        /// The left margin leaves room for the hour labels and the top margin for the day titles;
        /// every grid coordinate in this class adds one of these two offsets.
        /// </summary>
        private const float MARGIN_LEFT_TO_FIRST_LINE = 45;
        private const float MARGIN_TOP_TO_FIRST_LINE = 20;

        /// <summary>
        /// Controls clicking, double-clicking and hover tooltips; while it is on, a press on an
        /// existing bar also keeps a drag from starting.
        /// </summary>
        private bool m_enableSelectionGUI = true;

        //Time Range Selection GUI Properties
        private ScheduleIsSelectedEvent m_scheduleIsSelectedEvent;

        /// <summary>
        /// isDoubleClicked tells the two mouse handlers apart; selectedSchedule is null when the
        /// click hit no bar.
        /// </summary>
        public delegate void ScheduleIsSelectedEvent(System.Object sender, bool isDoubleClicked, Schedule selectedSchedule);

        public event ScheduleIsSelectedEvent OnScheduleIsSelectedEvent
        {
            add { m_scheduleIsSelectedEvent += value; }
            remove { m_scheduleIsSelectedEvent -= value; }
        }

        private Color m_selectedItemColor = Color.Yellow;
        private Color m_flashingSchColor = Color.White;
        /// <summary>
        /// Both grid colours are LightGray as declared, so every fourth horizontal line looks like
        /// the rest unless one of them is changed.
        /// </summary>
        private Color FRAME_COLOR = Color.LightGray;
        private Color LINE_COLOR_INSIDE_EACH_FOUR_LINES = Color.LightGray;
        /// <summary>
        /// Pixels per day column; the value here only holds until InitSize replaces it from the
        /// control's width.
        /// </summary>
        private float m_verticalLineSize = 65;
        /// <summary>
        /// Pixels per hour row; replaced by InitSize from the control's height.
        /// </summary>
        private float m_horizontalLineSize = 15;
        private float MARGIN_TOP_TO_DATE_TITIE = 5;
        /// <summary>
        /// Width of every bar and of the hit-test band: a point counts as on a column when it lies
        /// within half of this, 7.5 px, of the column's centre line.
        /// </summary>
        private float TIME_LINE_SIZE = 15;
        private bool m_enableDragDropGUI = false;        
        /// <summary>
        /// Minute step that drag times snap down to; MouseMove, MouseDown and MouseUp divide by it.
        /// </summary>
        private int m_dragDropDisplayUnitInMin = 1;
        public DateTime m_drawStartDateTime = DateTime.Now;
        public DateTime m_drawEndDateTime = DateTime.Now;
        private Color m_dataBarColor = Color.Lime;
        private Color m_dataBarBGColor = SystemColors.ControlDark;
        /// <summary>
        /// One instance is reused for every drag; MouseUp resets its fields rather than replacing
        /// it.
        /// </summary>
        private DragDropProperties m_currentDragDropProperties = new DragDropProperties();
        private bool m_showSelectionDateTimeRange = true;
        private MouseDropOnWeekDayEvent m_mouseDropOnWeekDayEvent;
        
        /// <summary>
        /// Despite the name, holds minutes per pixel: 60 divided by pixels per hour. Dividing a
        /// minute count by it gives a pixel offset, and multiplying a pixel offset by it gives
        /// minutes.
        /// </summary>
        private float m_horizontalLineUnitPerMin = 0;

        /// <summary>
        /// Both times carry only hour and minute. An end of 00:00 can mean end of day, and within a
        /// column the start may be later than the end when the user dragged upward.
        /// </summary>
        public delegate void MouseDropOnWeekDayEvent(System.Object sender, WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime);

        public event MouseDropOnWeekDayEvent OnMouseDropOnWeekDayEvent
        {
            add { m_mouseDropOnWeekDayEvent += value; }
            remove { m_mouseDropOnWeekDayEvent -= value; }
        }

        /// <summary>
        /// .NET numbers Sunday as 0, while the grid puts Monday in column 0, so this maps each day
        /// to its column.
        /// </summary>
        public WEEKDAY ConvertDayOfWeekToWeekDay(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    return WEEKDAY.MON;
                case DayOfWeek.Tuesday:
                    return WEEKDAY.TUE;
                case DayOfWeek.Wednesday:
                    return WEEKDAY.WED;
                case DayOfWeek.Thursday:
                    return WEEKDAY.THU;
                case DayOfWeek.Friday:
                    return WEEKDAY.FRI;
                case DayOfWeek.Saturday:
                    return WEEKDAY.SAT;
                case DayOfWeek.Sunday:
                    return WEEKDAY.SUN;
                default:
                    // Reached only for a DayOfWeek value outside the seven named days.
                    return WEEKDAY.MON;
            }
        }

        /// <summary>
        /// Not started here; Paint starts it when any schedule needs flashing and stops it
        /// otherwise.
        /// </summary>
        private Timer m_flashingTimer = new Timer();
        /// <summary>
        /// Blink phase shared by all flashing bars; Paint flips it once per repaint that finds a
        /// flashing schedule, so any repaint, not only a timer tick, advances the blink.
        /// </summary>
        private bool m_flashingToggle = false;
        /// <summary>
        /// Last pointer position seen by MouseMove, used to skip repeated move events at the same
        /// spot.
        /// </summary>
        private int m_lastX = 0;
        private int m_lastY = 0;

        //--------------------------------------------------------
        //Constructor: WeeklyScheduleGraphCtrl
        //--------------------------------------------------------        
        public WeeklyScheduleGraphCtrl()
        {
            // Must run first: it sets the control's size and hooks the paint and mouse handlers,
            // and InitSize below reads that size.
            InitializeComponent();
            // Enables double-buffered painting and has all drawing go through WM_PAINT, which
            // limits flicker from the frequent Refresh calls.
            this.SetStyle(ControlStyles.UserPaint |
                  ControlStyles.AllPaintingInWmPaint |
                  ControlStyles.DoubleBuffer, true);


            // Half-second blink period for flashing schedules.
            m_flashingTimer.Interval = 500;
            m_flashingTimer.Tick += new EventHandler(m_flashingTimer_Tick);

            m_scheduleList.Clear();
            
            // Computes the grid sizes once from the designer size; SizeChanged recomputes them
            // after any resize.
            InitSize();
        }

        /// <summary>
        /// Derives all grid sizes from the control's size. With the designer size of 522 x 385:
        /// pixels per hour = (385 - 20) / 24 ≈ 15.21, pixels per day = (522 - 45) / 7 ≈ 68.14, and
        /// minutes per pixel = 60 / 15.21 ≈ 3.95.
        /// </summary>
        private void InitSize()
        {

            // The 24 rows fill the height left below the top margin.
            m_horizontalLineSize = (this.Height - MARGIN_TOP_TO_FIRST_LINE) / NUM_OF_HOUR_PER_DAY;
            m_verticalLineSize = (this.Width - MARGIN_LEFT_TO_FIRST_LINE) / (NUM_OF_DAY_PER_WEEK);
            
            // Depends on the line above, so both must be recomputed together whenever the height
            // changes.
            m_horizontalLineUnitPerMin = NUM_OF_MIN_PER_HOUR / m_horizontalLineSize;
        }

        /// <summary>
        /// Stops the timer for the synchronous repaint that UpdateSchedule triggers from the UI
        /// thread, then starts it again so the next tick comes a full interval later.
        /// </summary>
        private void m_flashingTimer_Tick(object sender, EventArgs e)
        {
            m_flashingTimer.Stop();
            UpdateSchedule();
            m_flashingTimer.Start();
        }

        //--------------------------------------------------------
        //Method: SetSelectionColor
        //Desc: To Set GUI selection color, by default color is Yellow
        //      Only valid when MouseSelectionEnabled is enabled
        //--------------------------------------------------------        
        public void SetSelectionColor(Color color)
        {
            // Used for the border of selected bars, and as the lit phase of selected bars that are
            // flashing.
            m_selectedItemColor = color;
        }

        //--------------------------------------------------------
        //Method: SetFlashingSchColor
        //Desc: To set the highlight color of flashing data schedules
        //--------------------------------------------------------
        public void SetFlashingSchColor(Color color)
        {
            // Lit-phase border colour for flashing bars that are not selected.
            m_flashingSchColor = color;
        }


        //--------------------------------------------------------
        //Method: SetSelectionEnabled
        //Desc: To enable/disable  GUI selection.
        //      If this function is set, the MouseSelectionEvent will present when mouse
        //over on the data schedule GUI     
        //--------------------------------------------------------        
        public void SetSelectionEnabled(bool enabled)
        {
            // Takes effect on the next mouse event; bars that are already selected keep their
            // IsSelected flag.
            m_enableSelectionGUI = enabled;
        }

        //--------------------------------------------------------
        //Method: SetMouseDragDropEnabled
        //Desc: To set up mouse dragdrop properties
        //--------------------------------------------------------
        public void SetMouseDragDropEnabled(bool enabled, bool showSelectionDateTimeRange, int dragDropDisplayUnitInMin)
        {
            // The snap unit is used as a divisor in the mouse handlers, so it is expected to be at
            // least one minute.
            m_enableDragDropGUI = enabled;
            m_showSelectionDateTimeRange = showSelectionDateTimeRange;
            m_dragDropDisplayUnitInMin = dragDropDisplayUnitInMin;
            // Also sets the control's AllowDrop; the range dragging itself runs through the mouse
            // handlers.
            this.AllowDrop = enabled;
        }

        //--------------------------------------------------------
        //Method: SetSchedule
        //Desc: To add data schedule 
        //--------------------------------------------------------        
        public void SetSchedule(ArrayList scheduleList)
        {
            // Keeps the caller's list itself rather than a copy, so later changes to it, and the
            // IsSelected flags written by clicks, are shared both ways. Nothing is redrawn here;
            // call UpdateSchedule afterward.
            m_scheduleList = scheduleList;
        }

        /// <summary>
        /// Draws text as a black glyph with a yellow halo. The text is turned into a path, a copy
        /// of that path is widened by a 5 px round-joined pen and filled yellow, and then the
        /// original path is filled black on top of it.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, Point p)
        {
            // The smoothing mode is not restored afterward, so the rest of this paint pass also
            // draws with HighQuality smoothing.
            g.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen outline = new Pen(Color.Black, 5))
            {
                outline.LineJoin = LineJoin.Round;
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddString(text, font.FontFamily, (int)font.Style, font.Size,
                                 p, StringFormat.GenericTypographic);
                    using (GraphicsPath widenPath = (GraphicsPath)gp.Clone())
                    {
                        // Widening the copy leaves gp untouched, so the black fill afterward
                        // covers exactly the glyph shapes inside the halo.
                        widenPath.Widen(outline);
                        g.FillPath(Brushes.Yellow, widenPath);
                        g.FillPath(Brushes.Black, gp);
                    }
                }
            }
        }
        //--------------------------------------------------------
        //Event Handler: WeeklyScheduleGraphCtrl_Paint
        //--------------------------------------------------------
        private void WeeklyScheduleGraphCtrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Paints in layers, each over the last: grid lines, hour labels, day titles, grey
            // background tracks, schedule bars, then the drag preview. Exceptions are written to
            // the console rather than passed on, so one faulty entry stops the drawing without
            // closing the program.
            try
            {
                Graphics g = e.Graphics; 
                
                Pen blackpen = new Pen(FRAME_COLOR, FRAME_LINE_SIZE);               
                float i;
                //Draw Vertical Line
                for (i=0; i<NUM_OF_DAY_PER_WEEK; i++)
                {
                    // Separator at the left edge of each of the seven columns. The bottom point
                    // runs past the control's lower edge, and drawing there is clipped.
                    PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + i * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE);
                    PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE +i * m_verticalLineSize, this.Height-MARGIN_TOP_TO_FIRST_LINE +NUM_OF_HOUR_PER_DAY * m_horizontalLineSize);
                    g.DrawLine(blackpen, PointTop, PointBottom);
                }
               
                //Draw Horizontal Line
                for (i = 0; i < NUM_OF_HORIZONTAL_LINE; i++)
                {
                    // Every fourth hour line uses FRAME_COLOR and the lines between use the other
                    // colour.
                    if (i % 4 == 0)
                    {
                        blackpen = new Pen(FRAME_COLOR, FRAME_LINE_SIZE);
                    }
                    else
                    {
                        blackpen = new Pen(LINE_COLOR_INSIDE_EACH_FOUR_LINES, FRAME_LINE_SIZE);
                    }
                    PointF PointLeft = new PointF(MARGIN_LEFT_TO_FIRST_LINE, MARGIN_TOP_TO_FIRST_LINE + i * m_horizontalLineSize);
                    PointF PointRight = new PointF(this.Width, MARGIN_TOP_TO_FIRST_LINE + i * m_horizontalLineSize);
                    g.DrawLine(blackpen, PointLeft, PointRight);
                }

                //Draw Text
                //0:00~24:00
                //Draw time
                string DisplayTimeMsg = "00:00";;
                PointF DisplayMsgPoint = new PointF(150, 150);                
                for (i = 0; i < NUM_OF_HOUR_PER_DAY; i++)
                {
                    if (i < 10)
                    {
                        // i is a float, so string concatenation gives "0" + "5" + ":00" = "05:00"
                        // for hours below ten.
                        DisplayTimeMsg = "0" + i + ":00";
                    }
                    else
                    {
                        DisplayTimeMsg = "" + i + ":00";
                    }

                    // y = 14 + i * pixels-per-hour, so each label sits 6 px above the line for its
                    // hour.
                    DisplayMsgPoint = new PointF(10, 25 - 11 + i * m_horizontalLineSize);
                    g.DrawString(DisplayTimeMsg, m_drawFont, m_drawBrush, DisplayMsgPoint);
                }


                string title = "title";
                PointF DisplayMsgPoint1 = new PointF(150,150);

                //Draw Date Title MON ~ SUN
                for (i = 0; i < NUM_OF_DAY_PER_WEEK; i++)
                {
                    title = LangTranslator.Translate(m_weekDayTitle[(int)i]);
                    // Starts the title 13 px left of the column centre, roughly centring a short
                    // day name over the bar.
                    DisplayMsgPoint1 = new PointF(MARGIN_LEFT_TO_FIRST_LINE + (m_verticalLineSize/2 - 13) + i * m_verticalLineSize, MARGIN_TOP_TO_DATE_TITIE);

                    // Highlights the column for the current local day of the week, read on every
                    // paint.
                    if (ConvertDayOfWeekToWeekDay(DateTime.Now.DayOfWeek) == (WEEKDAY)i)                     
                        this.DrawOutlineText(g, title, m_drawFontForHighlinedText, new Point((int)DisplayMsgPoint1.X, (int)DisplayMsgPoint1.Y));
                     else                    
                        g.DrawString(title, m_drawFont, m_drawBrush, DisplayMsgPoint1);
                }

                //Draw Time Dots
                blackpen = new Pen(m_dataBarBGColor, TIME_LINE_SIZE); 

                //Draw Vertical Line
                for (i = 0; i < NUM_OF_DAY_PER_WEEK; i++)
                {
                    // Grey track the full height of each column, drawn under the bars; it also
                    // shows the area where a press can start a drag.
                    PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + i * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE);
                    PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + i * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + NUM_OF_HOUR_PER_DAY * m_horizontalLineSize);
                    g.DrawLine(blackpen, PointTop, PointBottom);
                }
                int k;
                // Becomes true as soon as any schedule in the list needs flashing; checked after
                // the loop to drive the timer.
                bool flashingToggle = false;
                //------------------------------------------------------------
                //Draw Data Lines
                //------------------------------------------------------------
                for (k = 0; k < m_scheduleList.Count; k++)
                {
                    Schedule schedule = (Schedule)m_scheduleList[k];


                        int weekDay = (int)(schedule.Weekday);
                        // Pixel offset below the top line. At 15.21 px per hour a 09:30 start
                        // gives 9 * 15.21 + 30 / 3.95 ≈ 144.5, truncated to 144.
                        int startHour = (int)(schedule.StartTime.Hour * m_horizontalLineSize + schedule.StartTime.Minute / m_horizontalLineUnitPerMin);
                        int endHour = 0;
                        if (schedule.EndTime.Hour == 0 && schedule.EndTime.Minute == 0)
                        {
                            // An end of 00:00 means the end of the day: 23 * 15.21 + 59 / 3.95 ≈
                            // 364.7, truncated to 364, just short of the 24:00 line at about 365.
                            endHour = (int)(23 * m_horizontalLineSize + 59/m_horizontalLineUnitPerMin);
                        }
                        else
                        {
                            endHour = (int)(schedule.EndTime.Hour * m_horizontalLineSize + schedule.EndTime.Minute / m_horizontalLineUnitPerMin);
                        }

                        // A range shorter than one pixel would draw as nothing, so it is stretched
                        // by one pixel to stay visible and clickable; an end of 00:00 is not
                        // stretched.
                        if (startHour == endHour)
                        {
                            if (schedule.EndTime.Hour != 0 || schedule.EndTime.Minute != 0)
                                endHour = endHour + 1;
                        }

                       

                        // Bars sit on the column's centre line at x = 45 + pixels-per-day / 2 +
                        // day * pixels-per-day, the same formula the hit tests use.
                        PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                        PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);

                        // Four cases: selected or not, flashing or not. Each draws a 15 px border
                        // line first and then an 11 px fill line inset 2 px at both ends, so the
                        // border shows as a 2 px frame.
                        if (schedule.IsSelected == true)
                        {
                            // Selected bars use the schedule colour at alpha 180, letting the
                            // border colour show through the fill.
                            Color color = System.Drawing.Color.FromArgb(180, schedule.DataColor);
                            if (schedule.NeedToFlashing == false)
                            {                           
                                blackpen = new Pen(m_selectedItemColor, TIME_LINE_SIZE);
                                g.DrawLine(blackpen, PointTop, PointBottom);

                                //Inner Color
                                PointF PointInnerTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour + 2);
                                PointF PointInnerBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour - 2);


                                blackpen = new Pen(color, TIME_LINE_SIZE - 4);
                                g.DrawLine(blackpen, PointInnerTop, PointInnerBottom);
                            }
                            else
                            {
                                // Flashing selected bars alternate between the selection colour
                                // and black on each repaint, following m_flashingToggle.
                                if (m_flashingToggle == true)
                                {
                                    blackpen = new Pen(m_selectedItemColor, TIME_LINE_SIZE);
                                    g.DrawLine(blackpen, PointTop, PointBottom);
                                }
                                else
                                {
                                    blackpen = new Pen(Color.Black, TIME_LINE_SIZE);
                                    g.DrawLine(blackpen, PointTop, PointBottom);
                                }


                                //Inner Color
                                PointF PointInnerTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour + 2);
                                PointF PointInnerBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour - 2);


                                blackpen = new Pen(color, TIME_LINE_SIZE - 4);
                                g.DrawLine(blackpen, PointInnerTop, PointInnerBottom);
                            }
                        }
                        else
                        {
                            // Unselected bars get a black frame and an opaque fill in the
                            // schedule's own colour.
                            if (schedule.NeedToFlashing == false)
                            {
                                blackpen = new Pen(Color.Black, TIME_LINE_SIZE);
                                g.DrawLine(blackpen, PointTop, PointBottom);

                                //Inner Color
                                PointF PointInnerTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour + 2);
                                PointF PointInnerBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour - 2);


                                blackpen = new Pen(schedule.DataColor, TIME_LINE_SIZE - 4);
                                g.DrawLine(blackpen, PointInnerTop, PointInnerBottom);
                            }
                            else
                            {
                                // Flashing unselected bars alternate between the flashing colour
                                // and black.
                                if (m_flashingToggle == true)
                                {
                                    blackpen = new Pen(m_flashingSchColor, TIME_LINE_SIZE);
                                    g.DrawLine(blackpen, PointTop, PointBottom);
                                }
                                else
                                {
                                    blackpen = new Pen(Color.Black, TIME_LINE_SIZE);
                                    g.DrawLine(blackpen, PointTop, PointBottom);
                                }


                                //Inner Color
                                PointF PointInnerTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour + 2);
                                PointF PointInnerBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour - 2);


                                blackpen = new Pen(schedule.DataColor, TIME_LINE_SIZE - 4);
                                g.DrawLine(blackpen, PointInnerTop, PointInnerBottom);
                            }
                        }



                        // Latches to true at the first flashing schedule and stays true for the
                        // rest of the loop.
                        if (flashingToggle == false)
                        {
                            flashingToggle = schedule.NeedToFlashing;
                        }                 
                }

                // Flipping the phase here, once per paint, is what makes flashing bars blink on
                // each timer repaint.
                if (flashingToggle == true)
                {
                    m_flashingToggle = !m_flashingToggle;
                    m_flashingTimer.Start();
                }
                else
                {
                    m_flashingTimer.Stop();
                }


                // Preview of the range being dragged; it is drawn only between a MouseDown that
                // started a drag and the matching MouseUp.
                if (m_enableDragDropGUI == true)
                {
                   if (m_currentDragDropProperties.IsMouseDown == true)
                   {                        
                        bool isDrawDragDropLine = true;

                        int weekDay = (int)(m_currentDragDropProperties.WeekDay);
                        int startHour = (int)(m_currentDragDropProperties.StartTime.Hour * m_horizontalLineSize + m_currentDragDropProperties.StartTime.Minute / m_horizontalLineUnitPerMin);
                        int endHour = 0;
                        // Three end cases: dragged below the last line draws to the end-of-day
                        // pixel; an end of 00:00 (above the grid, or not yet moved from a 00:00
                        // start) draws to the top line; anything else is mapped as for schedules.
                        if (m_currentDragDropProperties.IsDragToEndOfDay == true)
                        {
                            endHour = (int)(23 * m_horizontalLineSize + 59 / m_horizontalLineUnitPerMin);

                        }
                        else if (m_currentDragDropProperties.EndTime.Hour == 0 &&
                            m_currentDragDropProperties.EndTime.Minute == 0)
                        {
                            endHour = 0;
                        }
                        else
                        {
                            endHour = (int)(m_currentDragDropProperties.EndTime.Hour * m_horizontalLineSize + m_currentDragDropProperties.EndTime.Minute / m_horizontalLineUnitPerMin);
                        }

                        // Start and end on the same pixel means nothing has been dragged yet, so
                        // no preview is drawn.
                        if (startHour == endHour)
                            isDrawDragDropLine = false;


                        if (isDrawDragDropLine == true)
                        {
                            // When the drag goes upward the end point is above the start point;
                            // the line is drawn the same way.
                            PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                            PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);

                            // Translucent yellow, alpha 80, so bars and the track beneath stay
                            // visible.
                            blackpen = new Pen(Color.FromArgb(80, Color.Yellow), TIME_LINE_SIZE);
                            g.DrawLine(blackpen, PointTop, PointBottom);

                            if (m_showSelectionDateTimeRange == true)
                            {
                                // The start time goes 10 px above the top of the preview and the
                                // end time 17 px below its bottom.
                                PointF DisplayMsgPointTop = new PointF(PointTop.X - 5, PointTop.Y - 10);
                                PointF DisplayMsgPointBottom = new PointF(PointBottom.X - 5, PointBottom.Y + 17);
                                string DisplayMsgTop = m_currentDragDropProperties.StartTime.ToString("HH:mm");
                                string DisplayMsgBottom = m_currentDragDropProperties.EndTime.ToString("HH:mm");

                                // If the end label would reach the control's bottom edge, it is
                                // lifted by 25 px, the int value of NUM_OF_HORIZONTAL_LINE.
                                if (DisplayMsgPointBottom.Y + g.MeasureString(DisplayMsgBottom, m_drawFont).Height >= this.Height)
                                {
                                    DisplayMsgPointBottom.Y = DisplayMsgPointBottom.Y - (int)NUM_OF_HORIZONTAL_LINE;
                                }

                                g.DrawString(DisplayMsgTop, m_drawFont, m_drawBrush, DisplayMsgPointTop);
                                g.DrawString(DisplayMsgBottom, m_drawFont, m_drawBrush, DisplayMsgPointBottom);
                            }

                        }
                    }
                }

                

                // Disposes the pen assigned last in this pass.
                blackpen.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reports whether the point lies on any schedule bar, using the same geometry as Paint,
        /// including the midnight end and the one-pixel stretch. MouseDown uses it to keep a press
        /// on a bar from starting a drag.
        /// </summary>
        private bool IsSelectedASchedule(MouseEventArgs e)
        {
            int k;
            //Recognize the selections
            for (k = 0; k < m_scheduleList.Count; k++)
            {
                Schedule schedule = (Schedule)m_scheduleList[k];


                int weekDay = (int)(schedule.Weekday);
                int startHour = (int)(schedule.StartTime.Hour * m_horizontalLineSize + schedule.StartTime.Minute / m_horizontalLineUnitPerMin);
                int endHour = 0;
                if (schedule.EndTime.Hour == 0 && schedule.EndTime.Minute == 0)
                {
                    endHour = (int)(23 * m_horizontalLineSize + 59 / m_horizontalLineUnitPerMin);
                }
                else
                {
                    endHour = (int)(schedule.EndTime.Hour * m_horizontalLineSize + schedule.EndTime.Minute / m_horizontalLineUnitPerMin);
                }

                if (startHour == endHour)
                {
                    if (schedule.EndTime.Hour != 0 || schedule.EndTime.Minute != 0)
                        endHour = endHour + 1;
                }



                PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);


                // Hit when x is within 7.5 px of the column centre and y is between the bar's top
                // and bottom, both edges included.
                if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                    && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                {
                    return true;                         
                }
            }

            return false;            
        }
        //--------------------------------------------------------
        //Event Handler: WeeklyScheduleGraphCtrl_MouseClick
        //--------------------------------------------------------
        private void WeeklyScheduleGraphCtrl_MouseClick(object sender, MouseEventArgs e)
        {           

            // Nothing happens unless selection is enabled, so listeners receive no event and the
            // selection flags stay as they are.
            if (m_enableSelectionGUI == true)
            {
                Schedule resultSchedule = null;
                int k;
                bool isSelected = false;
                // Visits every schedule so each one's IsSelected is rewritten: a bar under the
                // pointer becomes selected and every other bar is deselected.
                for (k = 0; k < m_scheduleList.Count; k++)
                {
                    Schedule schedule = (Schedule)m_scheduleList[k];
                   

                    int weekDay = (int)(schedule.Weekday);
                    int startHour = (int)(schedule.StartTime.Hour * m_horizontalLineSize + schedule.StartTime.Minute / m_horizontalLineUnitPerMin);
                    int endHour = 0;
                    if (schedule.EndTime.Hour == 0 && schedule.EndTime.Minute == 0)
                    {
                        endHour = (int)(23 * m_horizontalLineSize + 59/m_horizontalLineUnitPerMin);
                    }
                    else
                    {
                        endHour = (int)(schedule.EndTime.Hour * m_horizontalLineSize + schedule.EndTime.Minute / m_horizontalLineUnitPerMin);
                    }

                    if (startHour == endHour)
                    {
                        if (schedule.EndTime.Hour != 0 || schedule.EndTime.Minute != 0)
                            endHour = endHour + 1;
                    }



                    PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                    PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);

                    
                    // Where bars overlap, all of them under the pointer are marked selected, but
                    // the event reports only the last one in list order.
                    if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                        && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                    {
                        schedule.IsSelected = true;
                        isSelected = true;

                        resultSchedule = schedule;
                    }
                    else
                    {
                        schedule.IsSelected = false;
                    }

                    // Stores the same reference back into the list; the IsSelected change is
                    // already made on the shared object.
                    m_scheduleList[k] = schedule;
                   
                }

                // A click that hits no bar still raises the event, with a null schedule, so
                // listeners can clear their selection.
                if (isSelected == false)
                {
                    if (m_scheduleIsSelectedEvent != null)
                    {
                        m_scheduleIsSelectedEvent(this, false, null);
                    }
                }
                else
                {
                    if (m_scheduleIsSelectedEvent != null)
                    {
                        m_scheduleIsSelectedEvent(this, false, resultSchedule);
                    }
                }

                

                // Repaints so the new selection colours appear at once.
                UpdateSchedule();
            }
        }
        //--------------------------------------------------------
        //Method: UpdateSchedule
        //Desc: To update data schedule GUI
        //--------------------------------------------------------
        public void UpdateSchedule()
        {
            // Refresh paints synchronously on the UI thread; from any other thread the call is
            // queued with BeginInvoke and this method runs again there.
            if (InvokeRequired == false)
            {
                this.Refresh();                
            }
            else
            {
                MethodInvoker methodInvokerDelegate = delegate() { UpdateSchedule(); };
                this.BeginInvoke(methodInvokerDelegate);
            }

        }

        //--------------------------------------------------------
        //Event Handler: WeeklyScheduleGraphCtrl_MouseMove
        //--------------------------------------------------------
        private void WeeklyScheduleGraphCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            //Only update when mouse is moved and in a different position
            //(optimization for update scheudle performance)
            if (m_lastX != e.X || m_lastY != e.Y)
            {
                // Updated before any other work so the same position is skipped next time even
                // when neither feature is enabled.
                m_lastX = e.X;
                m_lastY = e.Y;

                if (m_enableSelectionGUI == true)
                {
                    bool isOnSchedule = false;
                    int k;
                    //Recognize the selections
                    for (k = 0; k < m_scheduleList.Count; k++)
                    {
                        // Uses the same bar geometry as Paint; the first bar found under the
                        // pointer wins and the loop stops.
                        Schedule schedule = (Schedule)m_scheduleList[k];

                        int weekDay = (int)(schedule.Weekday);
                        int startHour = (int)(schedule.StartTime.Hour * m_horizontalLineSize + schedule.StartTime.Minute / m_horizontalLineUnitPerMin);
                        int endHour = 0;
                        if (schedule.EndTime.Hour == 0 && schedule.EndTime.Minute == 0)
                        {
                            endHour = (int)(23 * m_horizontalLineSize + 59 / m_horizontalLineUnitPerMin);
                        }
                        else
                        {
                            endHour = (int)(schedule.EndTime.Hour * m_horizontalLineSize + schedule.EndTime.Minute / m_horizontalLineUnitPerMin);
                        }

                        if (startHour == endHour)
                        {
                            if (schedule.EndTime.Hour != 0 || schedule.EndTime.Minute != 0)
                                endHour = endHour + 1;
                        }



                        PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                        PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);


                        if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                            && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Hand;
                            isOnSchedule = true;
                            // Sets the balloon title and text from the hovered schedule; each
                            // later move over a bar sets them again.
                            mainToolTip.ToolTipTitle = schedule.ToolTipTitleMsg;
                            mainToolTip.SetToolTip(this, schedule.ToolTipContentMsg);
                            break;
                        }

                    }

                    // Off every bar: restores the arrow cursor and hides and clears the tooltip so
                    // it does not stay on empty space.
                    if (isOnSchedule == false)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        mainToolTip.Hide(this);
                        mainToolTip.RemoveAll();
                    }
                }

                if (m_enableDragDropGUI == true)
                {
                   

                   // While a drag is active, the end time follows the pointer's height, whatever
                   // column the pointer is in.
                   if (m_currentDragDropProperties.IsMouseDown == true)
                   {

                        //Recognize the selections
                        int hour = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) / NUM_OF_MIN_PER_HOUR);
                        // Converts the pointer's height to a clock time. At 3.95 minutes per
                        // pixel, y = 164 gives (164 - 20) * 3.95 ≈ 568 minutes, so hour = 9 and
                        // minute = 28.
                        int min = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) % NUM_OF_MIN_PER_HOUR);


                        // Integer division snaps the minute down to the display unit: with a unit
                        // of 15, 28 becomes 15.
                        min = (min / m_dragDropDisplayUnitInMin) * m_dragDropDisplayUnitInMin;
                        // Cleared on every move so that moving back up from below the grid ends
                        // the end-of-day state.
                        m_currentDragDropProperties.IsDragToEndOfDay = false;
                        if (hour >= NUM_OF_HOUR_PER_DAY)
                        {
                            // Below the 24:00 line the end is stored as 00:00 and flagged as end
                            // of day, since a DateTime hour cannot be 24.
                            m_currentDragDropProperties.IsDragToEndOfDay = true;
                            hour = 0;
                            min = 0;
                        }
                        else if (hour < 0 || min < 0)
                        {
                            // Above the top line y - 20 is negative; the truncated hour is 0 but
                            // the minute comes out negative (y = 15 gives about -19), so the end
                            // is clamped to 00:00.
                            hour = 0;
                            min = 0;
                        }

                        // A new value each time, on the same fixed day as the start time, so the
                        // two stay comparable.
                        m_currentDragDropProperties.EndTime = new DateTime(2010, 1, 1, hour, min, 0);

                        UpdateSchedule();
                   }

                   
                }
            }
        }
        //--------------------------------------------------------
        //Event Handler: WeeklyScheduleGraphCtrl_SizeChanged
        //--------------------------------------------------------
        private void WeeklyScheduleGraphCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Sizes must be recomputed before the repaint, which reads them.
            InitSize();
            UpdateSchedule();
        }
        //--------------------------------------------------------
        //Method: IDisposable Member
        //Desc: Memory Management - must provide this function for UserContrl which contains graphic object(s)
        //--------------------------------------------------------
        void IDisposable.Dispose()
        {
            // Runs when the control is disposed through an IDisposable reference; it releases the
            // drawing fonts and brush.
            m_drawFont.Dispose();
            m_drawFontForHighlinedText.Dispose();
            m_drawBrush.Dispose();
            m_drawFont = null;
            m_drawFontForHighlinedText = null;
            m_drawBrush = null;

            // Stopping the timer and unhooking its handler keeps the timer from repainting this
            // control after disposal.
            m_flashingTimer.Stop();
            m_flashingTimer.Tick -= new EventHandler(m_flashingTimer_Tick);
        }
        private void WeeklyScheduleGraphCtrl_MouseDown(object sender, MouseEventArgs e)
        {

            // A press on an existing bar is treated as a selection, not the start of a drag, but
            // only while selection is enabled.
            bool isSelectedSchedele = false;
            if (m_enableSelectionGUI)
            {
                isSelectedSchedele = IsSelectedASchedule(e);
            }


            if (isSelectedSchedele == false)
            {
                // Both times are reset even when the press misses every column, so a later MouseUp
                // starts from 00:00.
                m_currentDragDropProperties.StartTime = new DateTime(2010, 1, 1, 0, 0, 0);
                m_currentDragDropProperties.EndTime = new DateTime(2010, 1, 1, 0, 0, 0);

                if (m_enableDragDropGUI == true)
                {
                    // Tests each column's full-height track rather than any bar, so a drag can
                    // start anywhere in the column's band; any mouse button starts one.
                    for (int weekDay = 0; weekDay < NUM_OF_DAY_PER_WEEK; weekDay++)
                    {
                        //Recognize the selections

                        PointF PointTop = new PointF(
                                                    MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize,
                                                    MARGIN_TOP_TO_FIRST_LINE);
                        PointF PointBottom = new PointF(
                                                    MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize,
                                                    MARGIN_TOP_TO_FIRST_LINE + NUM_OF_HOUR_PER_DAY * m_horizontalLineSize);

                        if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                            && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                        {
                            // Marks the drag active for MouseMove, Paint and MouseUp, and fixes
                            // the day; the drag keeps this day until release.
                            m_currentDragDropProperties.IsMouseDown = true;
                            m_currentDragDropProperties.WeekDay = (WEEKDAY)weekDay;
                            //Recognize the selections
                            int hour = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) / NUM_OF_MIN_PER_HOUR);
                            int min = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) % NUM_OF_MIN_PER_HOUR);
                            // Same pixel-to-time conversion and snapping as in MouseMove.
                            min = (min / m_dragDropDisplayUnitInMin) * m_dragDropDisplayUnitInMin;

                            // A press at or below the 24:00 line, or above the grid, starts the
                            // drag at 00:00.
                            if (hour >= NUM_OF_HOUR_PER_DAY ||
                                min >= NUM_OF_MIN_PER_HOUR ||
                                hour < 0 ||
                                min < 0)
                            {
                                hour = 0;
                                min = 0;
                            }


                            // Start and end begin equal, so Paint draws no preview until the
                            // pointer moves.
                            m_currentDragDropProperties.StartTime = new DateTime(2010, 1, 1, hour, min, 0);
                            m_currentDragDropProperties.EndTime = new DateTime(2010, 1, 1, hour, min, 0);
                            break;
                        }
                    }
                }

            }

            
        }

        private void WeeklyScheduleGraphCtrl_MouseUp(object sender, MouseEventArgs e)
        {
           
           // Only an active drag is handled here; a release without one does nothing.
           if (m_enableDragDropGUI == true)
           {
               //Clear drag & drop event
               if (m_currentDragDropProperties.IsMouseDown == true)
               {
                   // Set once the release is inside the column where the drag began; while false,
                   // the end time stored by the last MouseMove is used instead.
                   bool isEnableMouseDropEvent = false;

                   for (int weekDay = 0; weekDay < NUM_OF_DAY_PER_WEEK; weekDay++)
                   {
                       //Recognize the selections

                        PointF PointTop = new PointF(
                                                    MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize,
                                                    MARGIN_TOP_TO_FIRST_LINE);
                        PointF PointBottom = new PointF(
                                                    MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize,
                                                    MARGIN_TOP_TO_FIRST_LINE + NUM_OF_HOUR_PER_DAY * m_horizontalLineSize);

                        if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                            && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                        {
                            // Releasing in a different column abandons this loop and falls through
                            // to the path below.
                            if ((int)m_currentDragDropProperties.WeekDay != weekDay)
                            {
                                //Error: drap the start point to other column is not allowed
                                break;
                            }                            
                            
                            //Recognize the selections
                            int hour = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) / NUM_OF_MIN_PER_HOUR);
                            // Same conversion as MouseDown; a release at or below the 24:00 line
                            // gives 00:00 here without the end-of-day flag.
                            int min = (int)((float)((e.Y - MARGIN_TOP_TO_FIRST_LINE) * m_horizontalLineUnitPerMin) % NUM_OF_MIN_PER_HOUR);
                            min = (min / m_dragDropDisplayUnitInMin) * m_dragDropDisplayUnitInMin;

                            if (hour >= NUM_OF_HOUR_PER_DAY ||
                                min >= NUM_OF_MIN_PER_HOUR ||
                                hour < 0 ||
                                min < 0)
                            {
                                hour = 0;
                                min = 0;
                            }

                            m_currentDragDropProperties.EndTime = new DateTime(2010, 1, 1, hour, min, 0);


                            // Set before the checks below, so the fallback path is skipped even
                            // when no event is raised.
                            isEnableMouseDropEvent = true;


                            // Start equal to end at a time other than 00:00 is a click without a
                            // drag and raises nothing; when both are 00:00 the event still fires.
                            // Nothing is raised either when no handler is attached.
                            if (
                                    ((m_currentDragDropProperties.StartTime.Equals(m_currentDragDropProperties.EndTime) &&
                                      (m_currentDragDropProperties.StartTime.Hour != 0 ||
                                      m_currentDragDropProperties.StartTime.Minute != 0)
                                      ) /*no drag*/
                                    || m_mouseDropOnWeekDayEvent == null)
                               )
                            {
                                break;
                            }

                            // Passes the times as they stand, so a range dragged upward arrives
                            // with the start later than the end.
                            m_mouseDropOnWeekDayEvent(this,
                                            m_currentDragDropProperties.WeekDay,                                            
                                            m_currentDragDropProperties.StartTime,
                                            m_currentDragDropProperties.EndTime);

                           
                            break;
                        }
                   }


                   // Reached when the release was outside every column or in a different column
                   // than the press.
                   if (isEnableMouseDropEvent == false)
                   {

                       // An end of 00:00 that does not mean end of day came from dragging above
                       // the grid; swapping makes it the start, so 10:00 dragged upward becomes
                       // 00:00 to 10:00.
                       if (m_currentDragDropProperties.IsDragToEndOfDay == false &&
                            m_currentDragDropProperties.EndTime.Hour <= 0 &&
                            m_currentDragDropProperties.EndTime.Minute <= 0)
                       {                        
                           //swap start time and stop time
                           //due to end at 0:00
                           DateTime temp = m_currentDragDropProperties.StartTime;
                           m_currentDragDropProperties.StartTime = m_currentDragDropProperties.EndTime;
                           m_currentDragDropProperties.EndTime = temp;
                       }                            

                       // Same click-without-drag test as above; a drag flagged as end of day keeps
                       // 00:00 as its end, so 10:00 dragged down past the grid arrives as 10:00 to
                       // 00:00.
                       if (!(m_currentDragDropProperties.StartTime.Equals(m_currentDragDropProperties.EndTime) &&
                           (m_currentDragDropProperties.StartTime.Hour != 0 ||
                           m_currentDragDropProperties.StartTime.Minute != 0)
                           ) /*no drag*/
                       )
                       {
                           if (m_mouseDropOnWeekDayEvent != null)
                           {
                               m_mouseDropOnWeekDayEvent(this,
                                               m_currentDragDropProperties.WeekDay,
                                               m_currentDragDropProperties.StartTime,
                                               m_currentDragDropProperties.EndTime);                     

                           }
                        }
                   }


                   // Resets the drag state on every handled release so the next press starts clean
                   // and Paint stops drawing the preview.
                   m_currentDragDropProperties.IsDragToEndOfDay = false;
                   m_currentDragDropProperties.IsMouseDown = false;
                   m_currentDragDropProperties.StartTime = new DateTime(2010, 1, 1, 0, 0, 0);
                   m_currentDragDropProperties.EndTime = new DateTime(2010, 1, 1, 0, 0, 0);

                   UpdateSchedule();
               }
           }
        }

        /// <summary>
        /// Repeats the click logic with isDoubleClicked set to true. WinForms raises MouseClick for
        /// the first click of a double-click, so listeners first receive false and then true for
        /// the same bar.
        /// </summary>
        private void WeeklyScheduleGraphCtrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {            
            if (m_enableSelectionGUI == true)
            {
                Schedule resultSchedule = null;
                int k;
                bool isSelected = false;
                for (k = 0; k < m_scheduleList.Count; k++)
                {
                    Schedule schedule = (Schedule)m_scheduleList[k];


                    int weekDay = (int)(schedule.Weekday);
                    int startHour = (int)(schedule.StartTime.Hour * m_horizontalLineSize + schedule.StartTime.Minute / m_horizontalLineUnitPerMin);
                    int endHour = 0;
                    if (schedule.EndTime.Hour == 0 && schedule.EndTime.Minute == 0)
                    {
                        endHour = (int)(23 * m_horizontalLineSize + 59 / m_horizontalLineUnitPerMin);
                    }
                    else
                    {
                        endHour = (int)(schedule.EndTime.Hour * m_horizontalLineSize + schedule.EndTime.Minute / m_horizontalLineUnitPerMin);
                    }

                    if (startHour == endHour)
                    {
                        if (schedule.EndTime.Hour != 0 || schedule.EndTime.Minute != 0)
                            endHour = endHour + 1;
                    }



                    PointF PointTop = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + startHour);
                    PointF PointBottom = new PointF(MARGIN_LEFT_TO_FIRST_LINE + m_verticalLineSize / 2 + weekDay * m_verticalLineSize, MARGIN_TOP_TO_FIRST_LINE + endHour);


                    if (PointTop.X - (TIME_LINE_SIZE / 2) <= e.X && e.X <= PointTop.X + (TIME_LINE_SIZE / 2)
                        && PointTop.Y <= e.Y && e.Y <= PointBottom.Y)
                    {
                        // Overlapping bars under the pointer are all marked selected, and the last
                        // one in list order is reported.
                        schedule.IsSelected = true;
                        isSelected = true;
                        resultSchedule = schedule;

                    }
                    else
                    {
                        schedule.IsSelected = false;
                    }

                    m_scheduleList[k] = schedule;


                }

                if (isSelected == false)
                {
                    if (m_scheduleIsSelectedEvent != null)
                    {
                        // Also raised with a null schedule when the double-click hits no bar.
                        m_scheduleIsSelectedEvent(this, true, null);
                    }
                }
                else
                {
                    if (m_scheduleIsSelectedEvent != null)
                    {
                        m_scheduleIsSelectedEvent(this, true, resultSchedule);
                    }
                }



                UpdateSchedule();
            }
        }



    }
    
}
