/*
 * Shows a two-hour time scale under a 0 to 120 minute track bar and lets the user pick a playback
 * minute on it. Nine tick times 15 minutes apart in m_datetime define the scale; the track bar
 * value is minutes past the first tick, and m_currentDatetime follows it. Setting currentDateTime
 * from outside moves the thumb, or rebuilds the scale when the time falls near an edge. After a
 * drag, three one-shot timers take over: timerEvent raises OnTimeChangeEvent, timerEnd recentres
 * the scale, and timerDrag ends the window in which outside updates are ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PlaybackCtrl;

namespace PlaybackCtrl
{
    public partial class PlayBackTimeChartCtrl : UserControl
    {
        /// <summary>
        /// Lower bound, in minutes past the first tick, of the zone where a released thumb stays
        /// put; the matching upper bound 110 is written inline.
        /// </summary>
        private const int TIME_MARGIN = 10;
        public const int DEFAULT_HEIGHT = 55;

        public PlayBackTimeChartCtrl()
        {
            InitializeComponent();

            // 현재 시간과 각 시간.
            m_currentDatetime = DateTime.MinValue;
            m_preDatetime = m_currentDatetime;
            // Until a real time arrives, m_currentDatetime stays MinValue, so panelLabel_Paint
            // draws nothing.
            for (int i = 0; i < m_datetime.Length; i++)
                m_datetime[i] = DateTime.MinValue;
        }

        public delegate void TimeChangedEvent(DateTime datetime);
        public event TimeChangedEvent OnTimeChangeEvent;
        public event EventHandler OnDockClick;
        public event MouseEventHandler OnMouseMove;

        #region Datetime Variables.
        /// <summary>
        /// These Now values are replaced in the constructor. m_preDatetime holds the last time set
        /// from outside, and timerEvent_Tick notifies only when the current time differs from it.
        /// </summary>
        DateTime m_preDatetime = DateTime.Now;
        DateTime m_currentDatetime = DateTime.Now;
        /// <summary>
        /// Nine ticks at 15-minute steps span 120 minutes, matching trackBar.Maximum.
        /// </summary>
        DateTime[] m_datetime = new DateTime[9];
        #endregion

        #region Properties.
        public bool isDockEnable
        {
            set 
            { 
                panelDock.Visible = value;
                // Enabling the dock panel also resets the pin button to its first image.
                if (value)
                    btnDock.ImageIndex = 0;
            }
            get { return panelDock.Visible; }
        }
        /// <summary>
        /// Get or Set Current Datetime.
        /// </summary>
        public DateTime currentDateTime
        {
            get { return m_currentDatetime; }
            set
            {
                // During a drag, and for one timerDrag interval after release, outside updates are
                // dropped so they don't pull the thumb from under the user.
                if (m_isTrackBarDragging)
                    return;

                // 초를 제외하고 값을 넘겨받는다.
                DateTime dt = value;
                // Only whole seconds are removed; milliseconds stay.
                dt = dt.AddSeconds(dt.Second * -1);

                // 현재 값을 미리 계산한다.
                TimeSpan tsVal = dt.Subtract(m_datetime[0]);
                // Both get the same value so timerEvent_Tick won't report back a time that came
                // from outside.
                m_preDatetime = dt;
                m_currentDatetime = dt;

                // 처음으로 시간이 들어올 떈, 10 ~ 110 체크없이 TrackBar 시작 부분으로 시간 표시를 해준다.
                if (m_currentDatetime == DateTime.MinValue)
                {
                    ShiftCurrentDatetime();
                    return ;
                }

                // 10 ~ 110 사이 값인 경우 체크.
                if (tsVal.TotalMinutes >= 10 && tsVal.TotalMinutes <= 110)
                {
                    this.trackBar.Value = (int)Math.Round(tsVal.TotalMinutes);
                    panelLabel.Invalidate();
                }
                else // 벗어났으면 다시 에디팅.
                    ShiftCurrentDatetime();
            }
        }
        #endregion

        #region Datetime Events.
        /// <summary>
        /// Current Datetime으로 9개의 DateTime을 Shift 한다.
        /// </summary>
        public void ShiftCurrentDatetime()
        {
            // Any exception is swallowed and the scale stays as it was. One example is
            // AddMinutes(-30) on DateTime.MinValue.
            try
            {
                // 기존 방식. 현재 시간보다 30분 전이 시작 시간.
                DateTime dt = m_currentDatetime.AddMinutes(-30);

                // 15 분단위에 적도록함.
                int mult = dt.Minute % 15;
                // Example: 10:07 gives 09:37, remainder 7, rounded down to 09:30, so the ticks run
                // 09:30 to 11:30 and the thumb sits at 37. 10:23 gives 09:53, remainder 8, rounded
                // up to 10:00, and the thumb sits at 23. After a rebuild the thumb lands between
                // 23 and 37.
                if (mult >= 8)
                    dt = dt.AddMinutes(15 - mult);
                else
                    dt = dt.AddMinutes(mult * -1);

                // 시간 입력.
                for (int i = 0; i < m_datetime.Length; i++)
                {
                    m_datetime[i] = dt;
                    dt = dt.AddMinutes(15);
                }

                // 초기 값의 시간 차이를 나타냄.
                TimeSpan ts = m_currentDatetime.Subtract(m_datetime[0]);
                // Setting Value raises trackBar_ValueChanged, which recomputes m_currentDatetime
                // as the first tick plus whole minutes.
                trackBar.Value = ts.Minutes;
                // Label Update
                panelLabel.Invalidate();
            }
            catch { }
        }

        private string DatetimeToString(DateTime datetime)
        {
            // 24-hour hours and minutes with leading zeros, e.g. 09:05.
            string stDatetime = string.Format("{0:D2}:{1:D2}", datetime.Hour, datetime.Minute);
            return stDatetime;
        }
        #endregion

        #region Control Events.
        bool m_isTrackBarDragging = false;
        /// <summary>
        /// All three timers stop so a pending notification, recentre or unlock cannot fire in the
        /// middle of a drag.
        /// </summary>
        private void trackBar_MouseDown(object sender, MouseEventArgs e)
        {
            m_isTrackBarDragging = true;

            timerEvent.Enabled = false;
            timerEnd.Enabled = false;
            timerDrag.Enabled = false;
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            m_currentDatetime = m_datetime[0].AddMinutes(trackBar.Value);
            panelLabel.Invalidate();
        }
        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            m_currentDatetime = m_datetime[0].AddMinutes(trackBar.Value);

            timerEvent.Enabled = false;
            // Disabling and then enabling restarts the one-second countdown, so repeated releases
            // give a single notification one second after the last release.
            timerEvent.Enabled = true;

            timerEnd.Enabled = false;

            TimeSpan tsCurrent = m_currentDatetime.Subtract(m_datetime[0]);
            // A thumb left outside 10 to 110 minutes schedules a recentre 500 ms later.
            if (tsCurrent.TotalMinutes < TIME_MARGIN || tsCurrent.TotalMinutes > 110)
                timerEnd.Enabled = true;

            timerDrag.Enabled = false;
            // Keeps the currentDateTime setter locked for one second after release.
            timerDrag.Enabled = true;

            // Maximum*5/6 is 100 with Maximum 120, so a release at 100 or more, or at 0, rebuilds
            // at once. At 111 to 120, or at 0, the timerEnd recentre runs afterwards as well.
            if (trackBar.Value >= trackBar.Maximum * 5 / 6 || trackBar.Value <= 0)
                ShiftCurrentDatetime();
        }

        private void timerEnd_Tick(object sender, EventArgs e)
        {
            timerEnd.Enabled = false;
            this.ShiftCurrentDatetime();
        }

        // Speedy Recview로 의한 Delay.
        private void timerEvent_Tick(object sender, EventArgs e)
        {
            timerEvent.Enabled = false;
            // BeginInvoke queues the handler on the UI thread after this tick returns.
            if (m_preDatetime != m_currentDatetime && OnTimeChangeEvent != null)
                this.BeginInvoke(OnTimeChangeEvent, m_currentDatetime);
        }
        private void timerDrag_Tick(object sender, EventArgs e)
        {
            timerDrag.Enabled = false;
            m_isTrackBarDragging = false;                
        }


        private void panelLabel_Paint(object sender, PaintEventArgs e)
        {
            if (m_currentDatetime == DateTime.MinValue)
                return;
           // Drawing goes to an off-screen buffer that is copied to e.Graphics at the end, which
           // avoids flicker.
           BufferedGraphicsContext cxt = new BufferedGraphicsContext();
            BufferedGraphics g = null;

            // Double Buffering.
            using (var tempGraph = panelLabel.CreateGraphics())
            {
                g = cxt.Allocate(tempGraph, panelLabel.DisplayRectangle);
                g.Graphics.FillRectangle(new SolidBrush(panelLabel.BackColor), panelLabel.DisplayRectangle);
            }

            #region Time Size
            // Current Datetime의 사이즈. 여백 2씩.
            Size sizText = g.Graphics.MeasureString(DatetimeToString(m_currentDatetime), this.Font).ToSize();
            // Box for the current-time label, with 2 pixels of padding on each side.
            Size sizCurrentDatetime = new Size(sizText.Width + 4, sizText.Height + 4);
            #endregion

            int index = 0;
            double xStart = 13;
            int textMarginY = 5;
            // Usable track width inside the track bar's side insets; minute 0 sits at x = 13.
            int trackBarWidth = trackBar.Width - 14 - 12;

            // draw start datetime line
            g.Graphics.DrawLine(Pens.Black, (int)xStart, 0, (int)xStart, textMarginY);
            // The first label is left-aligned at x = 2 so it isn't clipped. Middle labels are
            // centred on their tick, and the last is shifted 7 pixels further left.
            g.Graphics.DrawString(DatetimeToString(m_datetime[index++]), this.Font, Brushes.Black, 2, textMarginY);
            xStart += (trackBarWidth / 8.0);

            // draw middle datetime line.
            for (int i = 1; i < m_datetime.Length - 1; i++)
            {
                g.Graphics.DrawLine(Pens.Black, (int)xStart, 0, (int)xStart, textMarginY);
                g.Graphics.DrawString(DatetimeToString(m_datetime[index++]), this.Font, Brushes.Black, (int)xStart - sizText.Width / 2, textMarginY);
                xStart += (trackBarWidth / 8.0);
            }

            // draw right datetime line.
            g.Graphics.DrawLine(Pens.Blue, (int)xStart, 0, (int)xStart, textMarginY);
            g.Graphics.DrawString(DatetimeToString(m_datetime[index++]), this.Font, Brushes.Black, (int)xStart - sizText.Width / 2 - 7, textMarginY);
            xStart += (trackBarWidth / 8.0);

            // Integer arithmetic. Example: a 670-pixel track bar gives 644, and Value 60 gives
            // 322, so the box is centred near x = 335. The clamps keep it inside the panel.
            xStart = 13 + trackBarWidth * trackBar.Value / trackBar.Maximum - sizCurrentDatetime.Width / 2;
            if (xStart < 2)
                xStart = 2;
            if (xStart > trackBar.Width - sizCurrentDatetime.Width)
                xStart = trackBar.Width - sizCurrentDatetime.Width;

            // Drawn after the ticks, so the yellow box covers any tick labels beneath it.
            g.Graphics.FillRectangle(Brushes.Yellow, (int)xStart - 2, textMarginY - 2, sizCurrentDatetime.Width, sizCurrentDatetime.Height);
            g.Graphics.DrawRectangle(Pens.Gray, (int)xStart - 2, textMarginY - 2, sizCurrentDatetime.Width, sizCurrentDatetime.Height);
            g.Graphics.DrawString(DatetimeToString(m_currentDatetime), this.Font, Brushes.Black, (int)xStart, textMarginY);

            g.Render(e.Graphics);
            g.Dispose();
            cxt.Dispose();
        }
        #endregion

        // 핀을 누를 경우 아래에 붙게 한다
        private void btnDock_Click(object sender, EventArgs e)
        {
            // Toggles the pin button between its two images before notifying listeners.
            if (btnDock.ImageIndex == 0)
                btnDock.ImageIndex = 1;
            else
                btnDock.ImageIndex = 0;

            if (this.OnDockClick != null)
                this.OnDockClick(sender, e);
        }

        /// <summary>
        /// Child mouse moves are forwarded with the child as sender, so coordinates are relative to
        /// that child.
        /// </summary>
        private void trackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.OnMouseMove != null)
                OnMouseMove(sender, e);
        }

        private void panelLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.OnMouseMove != null)
                OnMouseMove(sender, e);
        }

        private void panelDock_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.OnMouseMove != null)
                OnMouseMove(sender, e);
        }
    }
}
