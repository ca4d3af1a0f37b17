/*
 * Draws a camera image in a WinForms panel and layers analytic overlays on top of it: counting
 * lines with in/out totals, intrusion, loitering and unattended-object zones, and tracked objects
 * with labels and tracks. In calibration mode it instead draws a projected ground grid and a
 * reference human figure. Its public methods also add, remove, reverse and reshape zones. All of
 * it works on the Info object taken from a Context in init, which must run before painting or any
 * zone call. Zone, object and text coordinates are relative to the image, and mInfo.mImgScnRect
 * records where the image lands in the panel, so the small drawing wrappers add that rectangle's X
 * and Y before calling GDI+. Painting runs onPaint, then drawOverlayAnalytic, then the
 * per-category draw methods, then the wrappers; ConvertUdpPresentationToBitmap sends the same
 * overlay into an offscreen bitmap, and the calibration drawings map 3D ground points to pixels
 * through mCalTransformMatrix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using com.garrarex.AnalyticMod;
using Microsoft.DirectX;
using LangTranslationLib;
using System.Runtime.CompilerServices;
using Matrix = Microsoft.DirectX.Matrix;

namespace RenroVex
{
    /// <summary>
    /// Panel that paints the shared mInfo state and edits its zones. UpdateUdpImage and onPaint
    /// share m_lockUdpImage, and onPaint holds that lock for the whole image-and-overlay draw, so
    /// the image cannot be swapped partway through a paint.
    /// </summary>
    public class UdpDataPresentPanel : Panel
    {        
        private const int COUNTER_NAME_HEIGHT = 50;
        private const int COUNTER_NAME_WIDHT = 50;
        private const int ZONE_DIRECTION_ARROW_HEIGHT = 30;
        private const int ZONE_DIRECTION_LINE_WIDTH = 6;
        private const int ZONE_WIDTH_CALIBRATION_LINE_HEIGHT = 20;
        private const int ZONE_WITH_CALIBRATION_LINE_EXTRA_INFO_HEIGHT = 30;
        /// <summary>
        /// Radius in pixels of the yellow dot that marks a selected zone node. It is also
        /// multiplied by ZONE_DEFAULT_LINE_SIZE to lift the calibration hint 50 pixels, and it is
        /// the second value passed to NodeObj.offset for counter labels.
        /// </summary>
        public const int ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS = 10;
        private const int ZONE_WIDTH_CALIBRATION_LINE_WIDTH = 2;
        private const int MOVE_COUNTER_NAME_WHEN_HIT_MARGIN = 30;

        /// <summary>
        /// Alpha for a selected zone's edges and for counting lines. An unselected region zone uses
        /// half of it, 92 after integer division, and fills use half again: 92 for a selected fill
        /// and 46 for an unselected one.
        /// </summary>
        private const int ZONE_DEFAULT_TRANSPARENT_VALUE = 185;

        private const int ZONE_SELECTED_TRANSPARENT_VALUE = 200;

        /// <summary>
        /// Pen width in pixels for zone edges, counting lines and the calibration arrows.
        /// </summary>
        private const int ZONE_DEFAULT_LINE_SIZE = 5;

        private const float ZONE_COUNTER_SCALE_IN_ANIMATION = 1.5f;
        
        public const int MAX_NUM_OF_ZONE_LINE = 3;
        public const int MOUSE_MOVE_MARGIN = 0;
        /// <summary>
        /// Backing delegate for OnUserMouseDown. onMouseDown invokes it after
        /// UdpMouseOperationHandler has seen the event, and a null value means nobody is
        /// subscribed.
        /// </summary>
        private UdpDataPresentPanel.UserMouseDown m_userMouseDown;

        /// <summary>
        /// mouse down event after event is handled by this class. 
        /// </summary>
        public event UdpDataPresentPanel.UserMouseDown OnUserMouseDown
        {
            // Synchronized makes the accessor lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot drop a handler while the delegate chain is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_userMouseDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_userMouseDown -= value;
            }
        }
        /// <summary>
        /// Backing delegate for OnUserMouseMove. It is invoked by onMouseMove only after the mouse
        /// operation handler has processed the move.
        /// </summary>
        private UdpDataPresentPanel.UserMouseMove m_userMouseMove;

        /// <summary>
        /// mouse move event after event is handled by this class. 
        /// </summary>
        public event UdpDataPresentPanel.UserMouseMove OnUserMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_userMouseMove += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_userMouseMove -= value;
            }
        }
        /// <summary>
        /// Backing delegate for OnUserMouseUp. onMouseUp passes it an extra flag that is true when
        /// the button was released somewhere other than where it was pressed.
        /// </summary>
        private UdpDataPresentPanel.UserMouseUp m_userMouseUp;

        /// <summary>
        /// mouse up event after event is handled by this class. 
        /// The [bool isPositionChanged] in mouse up event handlers is to indicate that 
        /// there is position move event happened during the mouse button down.
        /// </summary>
        public event UdpDataPresentPanel.UserMouseUp OnUserMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_userMouseUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_userMouseUp -= value;
            }
        }
        /// <summary>
        /// Combined roll, view and projection matrix that projection uses to map 3D ground points
        /// to pixels. Identity doubles as "not built yet": projection checks for it and calls
        /// updateCalTransformMatrix lazily.
        /// </summary>
        Matrix mCalTransformMatrix = Matrix.Identity;
        Context mContext;
        Info mInfo;
        private bool m_isShowCountingValue = true;
        Brush m_counterLineBrush = Brushes.Red;
        /// <summary>
        /// Font for counter totals, zone names and the calibration hint. The constructor creates it
        /// at size 14 with the panel font's name and style.
        /// </summary>
        Font m_counterLineFont;

        /// <summary>
        /// Receives every mouse event before the public events are raised, and calls updateGui
        /// through its list-updated event when zone objects change.
        /// </summary>
        UdpMouseOperationHandler m_udpMouseOpearationHandler;
        public bool IsShowCountingValue 
        {
            get { return m_isShowCountingValue; }
            set { m_isShowCountingValue = value; }
        }

        private bool m_isDrawObjectWaterMarking = false;

        /// <summary>
        /// Determine whether to draw object waterMarking
        /// </summary>
        public bool DrawObjectWaterMarking
        {
            get { return m_isDrawObjectWaterMarking; }
            set { m_isDrawObjectWaterMarking = value; }
        }

        /// <summary>
        /// Text that drawExtraText paints at m_extraTextLocation, shifted by the image offset. An
        /// empty string means nothing is drawn.
        /// </summary>
        private string m_extraText = "";
        private Point m_extraTextLocation = new Point(0, 0);


        /// <summary>
        /// When true, onPaint letterboxes the image so its width-to-height ratio is kept.
        /// ConvertUdpPresentationToBitmap sets it to false, and no method here sets it back, so
        /// later screen paints stretch the image over the client area.
        /// </summary>
        private bool m_isKeepAspectRatio = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public UdpDataPresentPanel()
        {
            // Double buffering makes WinForms render each paint into an off-screen buffer before
            // showing it, which matters because every paint redraws the image and every overlay.
            DoubleBuffered = true;
            m_counterLineFont = new Font(Font.Name, 14, Font.Style);
            Paint += new PaintEventHandler(onPaint);
            MouseDown += new MouseEventHandler(onMouseDown);
            MouseMove += new MouseEventHandler(onMouseMove);
            MouseUp += new MouseEventHandler(onMouseUp);
            // The handler is created with a reference to this panel. Its list-updated event is
            // wired to updateGui, so zone edits made through the mouse rebuild the projection and
            // repaint.
            m_udpMouseOpearationHandler = new UdpMouseOperationHandler(this);
            m_udpMouseOpearationHandler.OnUdpPresentationObjectsListUpdatedEvent += updateGui;
            // A one-second timer that the tick handler stops on its first tick, so each Start
            // gives exactly one delayed repaint. It starts out stopped.
            m_inOutCountAnimationTimer.Interval = 1000;
            m_inOutCountAnimationTimer.Tick += new System.EventHandler(m_inOutCountAnimationTimer_Tick);
            m_inOutCountAnimationTimer.Stop();
            // Bold 10-point font in the panel's font family, used by drawObjs for object class
            // names and measurements.
            mObjFont = new Font(Font.FontFamily, 10, FontStyle.Bold);
            
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds one extended window style bit to the ones the base Panel supplies. The
                // getter builds a fresh CreateParams on every read, so the bit is present whenever
                // the window handle is created.
                createParams.ExStyle |= 0x20;
                return createParams;
            }
        }

        /// <summary>
        /// Initialize Object Presentation for local(by Test) 
        /// This init must be called if the presentation is independent window
        /// </summary>
        public void initIndependent()
        {
            // Builds and initializes a private Context and then runs the normal init with it, for
            // a panel that is not given a shared Context by its host.
            mContext = new Context();
            mContext.init();
            init(mContext);
        }
        
        /// <summary>
        /// Initialize Object Presentation
        /// </summary>
        /// <param name="context"></param>
        public void init(Context context)
        {
            // Stores the context and its Info and hands the context to the mouse handler. It must
            // run before painting, because onPaint, the zone methods and the mouse handler all
            // read mInfo.
            mContext = context;
            mInfo = context.mInfo;
            m_udpMouseOpearationHandler.init(mContext);
            // Initial image rectangle covering the whole client area. It stays in use until
            // onPaint or ConvertUdpPresentationToBitmap computes a new one.
            mInfo.mImgScnRect = new Rectangle(0, 0,
                ClientRectangle.Width, ClientRectangle.Height);
        }
        #region public method
        /// <summary>
        /// Set the site setting 
        /// </summary>
        /// <param name="siteSettingItem">setting to be set</param>
        /// <param name="visibles">visibility of each setting type</param>
        public void SetSetting(SiteSettingItem siteSettingItem, bool[] visibles)
        {
            // The visibility flags are indexed by the SiteSettingItem category ids, such as
            // kCountingId, both in drawOverlayAnalytic and in DeleteAllZones. The panel keeps
            // whatever clone() returns, not the argument itself.
            mInfo.setVisibles(visibles);
            mInfo.mSiteSetting = siteSettingItem.clone();
        }



        /// <summary>
        /// Update the info for UdpPresentation
        /// </summary>
        public void SetResult(ResultCollection result)
        {
            // No repaint is requested here; the new results appear on the next paint, for example
            // after updateGui, InvalidateGui or UpdateUdpImage.
            mInfo.setResultCollection(result);
        }

        #endregion

        #region Animation
        System.Windows.Forms.Timer m_inOutCountAnimationTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Three per-entry flags for in-count and out-count animation. The timer tick resets all
        /// three entries of both arrays to false.
        /// </summary>
        bool[] m_needInCountAnimation = new bool[3];
        bool[] m_needOutCountAnimation = new bool[3];

        void m_inOutCountAnimationTimer_Tick(object sender, EventArgs e)
        {
            // Stops the timer first so the tick acts once, repaints, and then clears every
            // animation flag.
            m_inOutCountAnimationTimer.Stop();
            InvalidateGui();
            for (int i = 0; i < 3; i++)
            {
                m_needInCountAnimation[i] = m_needOutCountAnimation[i] = false;
            }
        }

        #endregion
        /// <summary>
        /// Update UdpPresentation's Gui
        /// </summary>
        public void updateGui()
        {
            // The matrix depends on the aspect ratio of mImgScnRect and on the calibration values,
            // so it is rebuilt before the repaint request. This is also the handler for the mouse
            // handler's list-updated event.
            updateCalTransformMatrix();
            InvalidateGui();
        }

        public void ShowText(String text, Point location)
        {
            // Only stores the text and location; nothing is repainted until something else
            // invalidates the panel.
            m_extraText = text;
            m_extraTextLocation = location;
        }

        #region ZoneSelect

        /// <summary>
        /// Select a zone object
        /// </summary>
        public void SetSelectedZoneObject(int id)
        {
            // Selection is kept by the mouse operation handler, so this only forwards the id.
            m_udpMouseOpearationHandler.SetSelectedZoneObject(id);
        }

        #endregion

        #region mouse event

        //Mouse up handle
        private void onMouseUp(object sender, MouseEventArgs e)
        {
            // The press point is read before the release is passed to the handler, so the
            // comparison below uses where the drag began. For example, pressed at (10,10) and
            // released at (10,11), the flag becomes true.
            Point mouseDownedPoint = m_udpMouseOpearationHandler.GetMouseDownedPoint();
            m_udpMouseOpearationHandler.MouseUp(e);


            bool isPositionChanged = false; //Whether to update data to the server according to to the current logic

            if (mouseDownedPoint.X != e.X || mouseDownedPoint.Y != e.Y)
            {
                isPositionChanged = true;
            }

            if (m_userMouseUp != null)
            {
                // Subscribers run after the handler has finished its own mouse-up processing, so
                // they see the updated zone state.
                m_userMouseUp(sender, e, isPositionChanged);
            }

            // Hides the tip box; onPaint only draws mTipStr while mIsTipEnabled is true.
            mInfo.mIsTipEnabled = false;
        }

        //Mouse move handle
        private void onMouseMove(object sender, MouseEventArgs e)
        {
            // The handler processes the move first, so subscribers see any node or zone that has
            // already moved.
            m_udpMouseOpearationHandler.MouseMove(e);
            if (m_userMouseMove != null)
            {
                m_userMouseMove(sender, e);
            }
        }
        
        //Mouse down handle, but this event not override by child panel
        private void onMouseDown(object sender, MouseEventArgs e)
        {
            // The handler records the press point and selection first; onMouseUp reads that point
            // back later.
            m_udpMouseOpearationHandler.MouseDown(e);
            if (m_userMouseDown != null)
            {
                m_userMouseDown(sender, e);
            }
        }
        #endregion



        /// <summary>
        /// Convert the udp presentation object to bitmap
        /// </summary>
        /// <param name="width">width of udp presentation object</param>
        /// <param name="height">height of udp presentation object</param>
        /// <returns>converted bitmap or null</returns>
        public Bitmap ConvertUdpPresentationToBitmap(int width, int height)
        {
            try
            {
                // Returns null unless IsDrawOnBitmap is set. In that mode onPaint draws nothing,
                // so the overlay goes only to the bitmap.
                if (IsDrawOnBitmap)
                {
                    Bitmap bitmap = new Bitmap(width, height);

                    // With the image rectangle at origin (0,0), the drawing wrappers add no
                    // offset, and overlay coordinates map straight onto bitmap pixels.
                    mInfo.mImgScnRect = new Rectangle(0, 0, width, height);

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                      

                        // The settings and results are given the bitmap size in place of the
                        // on-screen size before drawing. Only the overlay is drawn, not
                        // mInfo.mImg, so pixels the overlay does not touch keep the new bitmap's
                        // initial value.
                        m_isKeepAspectRatio = false;
                        mInfo.mSiteSetting.setBasedValue(new Size(width, height));
                        mInfo.mResultCollection.setBasedValue(new Size(width, height));
                        drawOverlayAnalytic(g, new Rectangle(0, 0, width, height));

                        return bitmap;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and the method returns null.
                Console.WriteLine(ex.Message);
            }


            return null;
        }


        /// <summary>
        /// Convert bitmap to raw buffer
        /// </summary>
        /// <param name="bitmap">converted bitmap object</param>
        /// <param name="width">width of bitmap</param>
        /// <param name="height">height of udp presentation</param>
        /// <returns>raw buffer</returns>
        public byte[] ConvertBitmapToRawBuffer(Bitmap bitmap, int width, int height)
        {
            // Encodes the bitmap as BMP in memory, skips a fixed 54-byte prefix, and copies the
            // next width*height*4 bytes, four per pixel, in the order the BMP encoder wrote them.
            // For a 100x50 image that is 20000 bytes starting at offset 54.
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Bmp);

                byte[] buffer = ms.GetBuffer();


                byte[] rawBuf = new byte[width * height * 4];
                // Array.Copy throws if the stream buffer holds fewer than 54 + width*height*4
                // bytes, for example when width or height is larger than the bitmap's own size.
                Array.Copy(buffer, 54, rawBuf, 0, rawBuf.Length);

                return rawBuf;
            }
        }


        /// <summary>
        /// Returns the direction from pt1 to pt2 in whole degrees from 0 to 359, measured from the
        /// +X axis with Y pointing down the screen. For example, (0,0) to (0,-10) gives atan2 =
        /// -90, which becomes 270, and (0,0) to (10,10) gives 45.
        /// </summary>
        public static int GetAngleBetweenPoints(PointF pt1, PointF pt2)
        {
            float dx = pt2.X - pt1.X;
            float dy = pt2.Y - pt1.Y;
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // neighbour. A result of -0.4 becomes 0 and needs no shift, while -0.6 becomes -1 and
            // then 359.
            int deg = Convert.ToInt32(Math.Atan2(dy, dx) * (180 / Math.PI));
            if (deg < 0)
                deg += 360;
            return deg;
        }


        /// <summary>
        /// Same calculation as GetAngleBetweenPoints, using node coordinates.
        /// drawCountingCalibration passes the result to RotateTransform, which takes degrees, so
        /// the calibration box lines up with the counting line.
        /// </summary>
        public static int GetAngleBetweenNodesDegree(NodeObj node0, NodeObj node1)
        {
            float dx = (float)node1.mX - (float)node0.mX;
            float dy = (float)node1.mY - (float)node0.mY;
            int deg = Convert.ToInt32(Math.Atan2(dy, dx) * (180 / Math.PI));
            if (deg < 0)
                deg += 360;
            return deg;
        }


        /// <summary>
        /// Set whether to draw udp presentation onto bitmap
        /// </summary>
        public bool IsDrawOnBitmap
        {
            // Switches between the two outputs: false lets onPaint draw to the screen, and true
            // makes onPaint skip drawing and lets ConvertUdpPresentationToBitmap produce a bitmap.
            get { return m_isDrawOnBitmap; }
            set { m_isDrawOnBitmap = value; }
        }




        public bool IsDrawingMovable
        {
            get { return m_isDrawingMovable=true; }
            set { m_isDrawingMovable = value; }
        }


        /// <summary>
        /// show the hint fro user. Inner Private Method
        /// </summary>
        /// <param name="g">graphic context</param>
        /// <param name="videoRectToScreen">rectangle to draw</param>
        /// <param name="msg">message to be help</param>
        private void DrawTips(Graphics g, Rectangle videoRectToScreen, String msg)
        {

            

            // The starting values are placeholders. Width, height and x are recomputed from the
            // measured message, and y stays at 70 pixels from the top of the panel, not from the
            // top of the image.
            int x = 50;
            int y = 50 + 20;
            int thickPen = 3; //pen thick of round rectangle
            int defaultRoundRectWidth = 380;
            int defaultRoundRectHeight = 50;
            int defaultRoundRectColor = 150;
            int defaultRoundRectRadius = 10;
            int defaultRoundRectTextMarginX = 15;
            int defaultRoundRectTextMarginY = 10;

            SizeF sf = g.MeasureString(msg, this.Font);

            // The box is the text size plus a margin on each side. A message measured at 200x16
            // gives a 230x36 box, and on a 640-wide panel x becomes (640-230)/2 = 205.
            defaultRoundRectWidth = (int)(sf.Width + defaultRoundRectTextMarginX * 2);
            defaultRoundRectHeight = (int)(sf.Height+defaultRoundRectTextMarginY*2);
            x = (this.Width - defaultRoundRectWidth) / 2;
            using (Pen videoRectPen = new Pen(Color.FromArgb(defaultRoundRectColor, Color.Black), thickPen))
            using (GraphicsPath p = new GraphicsPath())
            {
                AddRoundRect(p, x, y, defaultRoundRectWidth, defaultRoundRectHeight, defaultRoundRectRadius);

                // Semi-transparent yellow fill with a darker outline drawn over it. The text is
                // then centred vertically in the box, starting after the left margin.
                g.FillPath(new SolidBrush(Color.FromArgb(defaultRoundRectColor, Color.Yellow)), p);
                g.DrawPath(videoRectPen, p);

                g.DrawString(msg, this.Font, new SolidBrush(Color.FromArgb(255, Color.Red)),
                    new Point(x+defaultRoundRectTextMarginX, y + defaultRoundRectHeight/2 - (int)(sf.Height/2.0f)));
            }
        }
        

        /// <summary>
        /// Add the Round rectangle to a graphical context.
        /// </summary>
        /// <param name="gp">graphical context</param>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="radius">radius</param>
        public void AddRoundRect(GraphicsPath gp, float x, float y, float width, float height, float radius)
        {
            // Traces the outline clockwise on screen. It starts along the top edge and turns each
            // corner with a quarter arc whose diameter is radius*2, beginning at 270 degrees for
            // the top-right corner.
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
        }

        /// <summary>
        /// Draw the extra-text
        /// </summary>
        /// <param name="g">graphic context</param>
        /// <param name="videoRectToScreen">rectangle to draw</param>
        private void drawExtraText(Graphics g, Rectangle videoRectToScreen)
        {
            // Draws the text through the seven-argument DrawOutlineText, which uses half the font
            // size as the outline width and adds the image offset to the stored location.
            if (m_extraText != "")
            {
                DrawOutlineText(g, m_extraText, new Font(Font.FontFamily, 12), new PointF(m_extraTextLocation.X, m_extraTextLocation.Y),
               Color.FromArgb(128, Color.Black), mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            }
        }
        /// <summary>
        /// Draw Objects. Private Method
        /// </summary>
        private void drawObjs(Graphics g)
        {
            // Without a result collection there is nothing to draw; the method returns before
            // touching events or objects.
            ResultCollection result = mInfo.mResultCollection;
            if (result == null)
            {
                return;
            }
            List<EventItem> events = result.mEvents;
            List<int> inEvents = new List<int>();
            List<int> outEvents = new List<int>();
            // Splits event object ids by state: only kTriggering events count as "in", and every
            // other state counts as "out". An id found in both lists is drawn red, because the
            // in-list is checked first.
            for (int i = 0; i < events.Count; i++)
            {
                if (events[i].mState == EventState.kTriggering)
                {
                    inEvents.Add(events[i].mObjId);
                }
                else
                {
                    outEvents.Add(events[i].mObjId);
                }
            }
            using (Pen pen = new Pen(Color.PaleVioletRed))
            {
                List<TObject> objs = result.mTObjs;
                for (int i = 0; i < objs.Count; i++)
                {
                    TObject obj = objs[i];
                    // Red with width 2 for objects in triggering events, green with width 2 for
                    // other event objects, and dark blue with width 1 for the rest. The same pen
                    // colour is reused for the text labels below.
                    if (inEvents.Contains(obj.mId))
                    {
                        pen.Width = 2;
                        pen.Color = Color.Red;
                    }
                    else if (outEvents.Contains(obj.mId))
                    {
                        pen.Width = 2;
                        pen.Color = Color.Green;
                    }
                    else
                    {
                        pen.Width = 1;
                        pen.Color = Color.DarkBlue;
                    }

                    drawRectangle(g, pen, obj.mRect);
                    if (obj.mClassId >= 0)
                    {
                        // mClassId is used directly as an index into the calibration's class list,
                        // so any non-negative id must fall inside that list.
                        ClassObj classObj = mInfo.mSiteSetting.mCalibration.mClassObjs[obj.mClassId];
                        String className = (String.Format("{0}", classObj.mName));
                        StringBuilder sb = new StringBuilder();

                        // Height is only shown when it is non-zero. Area gets one decimal, and
                        // speed is printed as stored, for example "H: 1.7 m, A: 0.6 sqm, S: 4
                        // km/h".
                        if (obj.mHeight != 0)
                        {
                            sb.AppendFormat("H: {0:0.0} m, ", obj.mHeight);
                        }
                        sb.AppendFormat("A: {0:0.0} sqm, ", obj.mArea);

                        sb.AppendFormat("S: {0} km/h", obj.mSpeed);
                        
                        // The class name sits 24 pixels above the box and the measurements 12
                        // pixels above it, both outlined 3 pixels wide in the box colour.
                        DrawOutlineText(g, className, mObjFont, new PointF(obj.mRect.X, obj.mRect.Y - 12 - 12),
                           pen.Color, 3, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
                        DrawOutlineText(g, sb.ToString(), mObjFont, new PointF(obj.mRect.X, obj.mRect.Y - 12),
                            pen.Color, 3, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
                    }
                    else if (obj.mClassId == -1)
                    {
                        // An id of -1 gets placeholder text. Other negative ids get a box and a
                        // track but no labels.
                        String className = (String.Format("Object: Unclassified"));
                        String areaspeed = (String.Format("A: - s, S: - km/h"));
                        DrawOutlineText(g, className, mObjFont, new PointF(obj.mRect.X, obj.mRect.Y - 12 - 12),
                           pen.Color, 3, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
                        DrawOutlineText(g, areaspeed, mObjFont, new PointF(obj.mRect.X, obj.mRect.Y - 12),
                            pen.Color, 3, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
                    }

                    List<Point> traces = obj.mTrack;

                    // The track is drawn as joined segments. The first segment, from the oldest
                    // point, always uses a new red pen of width 1; the later segments use the
                    // object's pen.
                    if (traces.Count >= 2)
                    {
                        for (int j = 1; j < traces.Count; j++)
                        {
                            if (j == 1)
                            { drawLine(g, new Pen(Color.Red), traces[j - 1], traces[j]); }
                            else
                            { drawLine(g, pen, traces[j - 1], traces[j]); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws only line-type zones that are not currently selected, so drawSelected can draw the
        /// selected line last, together with its calibration box.
        /// </summary>
        private void drawCounting(Graphics g)
        {
            List<CountingSetting> countings = mInfo.mSiteSetting.mCountingSettings;
            int count = countings.Count;
            if (count <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Red))
            {
                for (int i = 0; i < count; i++)
                {
                    CountingSetting countingSetting = countings[i];

                    ZoneObj zone = countingSetting.mZone;

                    if ((zone.mType == ZoneObj.kTypeLine)&&(mInfo.mSelectedZone!=zone))
                    {
                        drawZoneLine(g, zone, pen);
                        drawZoneName(g, zone);

                        // Totals are drawn only when results contain a counter entry with this
                        // setting's id.
                        CountStatRawItem counterResult = mInfo.findCounterResult(countingSetting.mId);
                        if (counterResult != null)
                        {
                            drawCountingResult(g, countingSetting, counterResult);
                        }
                    }
                }

                
            }
        }
        /// <summary>
        /// Region zones are drawn without an outline pen, so no edge gets the yellow highlight. The
        /// selected zone is skipped here and drawn by drawSelected.
        /// </summary>
        private void drawIntrusion(Graphics g)
        {
            List<IntrusionSetting> setting = mInfo.mSiteSetting.mIntrusionSettings;
            int count = setting.Count;
            if (count <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Red))
            {
                for (int i = 0; i < count; i++)
                {
                    IntrusionSetting m_IntrusionSetting = setting[i];
                    if (mInfo.mSelectedZone != m_IntrusionSetting.mZone)
                    {
                        drawZone(g, pen, null, m_IntrusionSetting.mZone);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as drawIntrusion, applied to the loitering settings.
        /// </summary>
        private void drawLoitering(Graphics g)
        {
            List<LoiteringSetting> setting = mInfo.mSiteSetting.mLoiteringSettings;
            int count = setting.Count;
            if (count <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Red))
            {
                for (int i = 0; i < count; i++)
                {
                    LoiteringSetting m_LoiteringSetting = setting[i];
                    
                    if (mInfo.mSelectedZone != m_LoiteringSetting.mZone)
                    {
                        drawZone(g, pen, null, m_LoiteringSetting.mZone);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as drawIntrusion, applied to the unattended-object settings.
        /// </summary>
        private void drawUnattendedObj(Graphics g)
        {
            List<UnattendedObjSetting> setting = mInfo.mSiteSetting.mUnattendedObjSettings;
            int count = setting.Count;
            if (count <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Red))
            {
                for (int i = 0; i < count; i++)
                {
                    UnattendedObjSetting m_unattendSetting = setting[i];
                    if (mInfo.mSelectedZone != m_unattendSetting.mZone)
                    {
                        drawZone(g, pen, null, m_unattendSetting.mZone);
                    }
                }
            }
        }
        /// <summary>
        /// Draw the selected zone. Private Method
        /// </summary>
        private void drawSelected(Graphics g)
        {
            // Looks up the selected zone in the counting, intrusion, loitering and unattended
            // lists in that order. The first category that owns it draws it, and the drawn flag
            // stops the later lookups.
            if (mInfo.mSelectedZone != null)
            {
                bool drawn = false;

                //Counting
                if (!drawn)
                {
                    CountingSetting countingSetting = mInfo.zone2CountingSetting(mInfo.mSelectedZone);
                    if (countingSetting != null)
                    {
                        using (Pen pen = new Pen(Color.Red))
                        {
                            drawZoneLine(g, countingSetting.mZone, pen);
                            drawZoneName(g, countingSetting.mZone);

                            CountStatRawItem counterResult = mInfo.findCounterResult(countingSetting.mId);
                            if (counterResult != null)
                            {
                                drawCountingResult(g, countingSetting, counterResult);
                            }

                            // Only a selected counting line shows the calibration box and its four
                            // draggable corner dots.
                            drawCountingCalibration(g, countingSetting);
                            drawn = true;
                        }
                    }
                }
                //Intrusion
                if (!drawn)
                {
                    IntrusionSetting setting = mInfo.zone2IntrusionSetting(mInfo.mSelectedZone);
                    if (setting != null)
                    {
                        using (Pen pen = new Pen(Color.Red))
                        {
                            using (Pen outlinePen = new Pen(Color.Yellow))
                            {
                                // The yellow outline pen lets drawZone highlight the selected edge
                                // (mSelectedLineId) at twice the normal width.
                                drawZone(g, pen, outlinePen, setting.mZone);
                                drawn = true;
                            }
                        }

                    }
                }
                //Loitering
                if (!drawn)
                {
                    LoiteringSetting m_loiteringSetting = mInfo.zone2LoiteringSetting(mInfo.mSelectedZone);
                    if (m_loiteringSetting != null)
                    {
                        using (Pen pen = new Pen(Color.Red))
                        {
                            using (Pen outlinePen = new Pen(Color.Yellow))
                            {
                                drawZone(g, pen, outlinePen, m_loiteringSetting.mZone);
                                drawn = true;
                            }
                        }

                    }
                }
                //Unattended
                if (!drawn)
                {
                    UnattendedObjSetting setting = mInfo.zone2UnattendedObjSetting(mInfo.mSelectedZone);
                    if (setting != null)
                    {
                        using (Pen pen = new Pen(Color.Red))
                        {
                            using (Pen outlinePen = new Pen(Color.Yellow))
                            {
                                drawZone(g, pen, outlinePen, setting.mZone);
                                drawn = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Fills and outlines a closed polygon zone. The selected zone gets a stronger alpha and a
        /// yellow dot on its selected node, and when outlinePen is given, its selected edge is
        /// drawn under a wider yellow stroke.
        /// </summary>
        void drawZone(Graphics g, Pen zonePen, Pen outlinePen, ZoneObj zone)
        {
            List<NodeObj> nodes = zone.mNodes;
            // A polygon needs at least three nodes; zones with two or fewer are not drawn at all.
            if (nodes.Count <= 2)
            {
                return;
            }
            bool isSelected = (mInfo.mSelectedZone == zone);
            int trans;
            if (isSelected)
            {
                trans = ZONE_DEFAULT_TRANSPARENT_VALUE;
            }
            else
            {
                trans = (ZONE_DEFAULT_TRANSPARENT_VALUE / 2);
            }

            if (isSelected && mInfo.mSelectedNodeId >= 0)
            {
                int selectedNodeId = mInfo.mSelectedNodeId;
                int radius = ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS;
                // mSelectedNodeId must be a valid index into this zone's nodes whenever it is
                // non-negative.
                Rectangle rect = Context.node2Rect(nodes[selectedNodeId], radius);
                fillEllipse(g, Brushes.Yellow, rect);
            }


            // The fill uses half the edge alpha. A selected zone gets edges at 185 and a fill at
            // 92; an unselected one gets 92 and 46.
            Color dark = zone.getColor(trans);
            Color light = zone.getColor(trans / 2);
            zonePen.Color = dark;
            Brush brush = new SolidBrush(light);
            fillPolygon(g, brush, nodes.ToArray());

            zonePen.Width = ZONE_DEFAULT_LINE_SIZE;
            zonePen.Color = dark;
            zonePen.StartCap = LineCap.RoundAnchor;
            zonePen.EndCap = LineCap.RoundAnchor;

            // Walks every edge, and when i is the last node, end wraps to 0 so the last node joins
            // the first. With four nodes the edges are 0-1, 1-2, 2-3 and 3-0.
            for (int i = 0; i < nodes.Count; i++)
            {
                int start = i;
                int end = i + 1;
                if (end >= nodes.Count)
                {
                    end = 0;
                }

                // The highlight is drawn first, at twice the zone pen width, so the normal edge is
                // painted on top and the yellow shows as a border around it.
                if (outlinePen != null && mInfo.mSelectedLineId == i)
                {
                    outlinePen.Width = zonePen.Width * 2;
                    outlinePen.StartCap = LineCap.RoundAnchor;
                    outlinePen.EndCap = LineCap.RoundAnchor;

                    drawLine(g, outlinePen, nodes[start], nodes[end]);
                }

                drawLine(g, zonePen, nodes[start], nodes[end]);
            }
        }

        /// <summary>
        /// Places the "In" and "Out" totals on opposite sides of the counting line, 25 pixels from
        /// its midpoint along the perpendicular. Which side reads "In" follows the node order,
        /// which ReverseAZoneInOutDirectionDirection swaps.
        /// </summary>
        void drawCountingResult(Graphics g, CountingSetting countingSetting, CountStatRawItem counterResult)
        {
            List<NodeObj> nodes = countingSetting.mZone.mNodes;

            // Adding a quarter turn to the angle of node 0 to node 1 turns it into the line's
            // normal before it is normalized. A horizontal line's labels therefore end up above
            // and below its midpoint.
            float angle = Context.calcAngleBetweenNode(nodes[0], nodes[1]);
            angle += (float)(Math.PI / 2.0f);
            angle = Context.normalizeAngle(angle);
            NodeObj midNode = Context.midNodeBetweenTwo(nodes[0], nodes[1]);
            NodeObj inNode = new NodeObj();
            NodeObj outNode = new NodeObj();

            Context.moveNode(midNode, ref inNode, 25, angle);
            Context.moveNode(midNode, ref outNode, -25, angle);
            // Both label anchors then get the same NodeObj.offset call with 20 and 10, applied
            // after the perpendicular shift.
            inNode.offset(ZONE_WIDTH_CALIBRATION_LINE_HEIGHT, ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS);
            outNode.offset(ZONE_WIDTH_CALIBRATION_LINE_HEIGHT, ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS);

            String inText = String.Format("In: {0}", counterResult.mInCount);
            String outText = String.Format("Out: {0}", counterResult.mOutCount);


            DrawOutlineText(g, inText, m_counterLineFont, inNode.toPoint(),
                Color.Black, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);

            DrawOutlineText(g, outText, m_counterLineFont, outNode.toPoint(),
                Color.Black, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
        }

        /// <summary>
        /// Draws the width-calibration box for a selected counting line in a frame rotated to the
        /// line. It also writes the box corners back into mInfo.mCalNodeToDetect in image
        /// coordinates, for use elsewhere, and marks each corner with a dot.
        /// </summary>
        void drawCountingCalibration(Graphics g, CountingSetting countingSetting)
        {
            List<NodeObj> nodes = countingSetting.mZone.mNodes;

            NodeObj midNode = Context.midNodeBetweenTwo(nodes[0], nodes[1]);

            float angle = GetAngleBetweenNodesDegree(nodes[0], nodes[1]);

            // Clears any previous transform, moves the origin to the line's midpoint
            // (translateTransform adds the image offset), then rotates by the line's angle in
            // degrees. From here on, x runs along the line.
            g.ResetTransform();
            translateTransform(g, midNode.mX, midNode.mY);
            g.RotateTransform(angle);

            CountingCalibrationObj cal = countingSetting.mCalbration;

            // In the rotated frame the box starts at the calibration's L offset, is getWidth()
            // wide and spans 15 pixels on each side of the line. A new line's L of -80 places it
            // centred, if getWidth is 160.
            Rectangle rect = new Rectangle(cal.L, -15, cal.getWidth(), 30);

            using (Pen greenPen = new Pen(Color.FromArgb(129, Color.Yellow), ZONE_WIDTH_CALIBRATION_LINE_WIDTH))
            {
                greenPen.DashStyle = DashStyle.Dash;
                greenPen.StartCap = LineCap.SquareAnchor;
                greenPen.EndCap = LineCap.SquareAnchor;
                g.DrawRectangle(greenPen, rect);
                using (Brush deepGreenBrush = new SolidBrush(Color.FromArgb(92, Color.Yellow)))
                {
                    g.FillRectangle(deepGreenBrush, rect);
                }
            }

            using (Pen yellowPen = new Pen(Color.FromArgb(255, Color.Yellow), ZONE_DEFAULT_LINE_SIZE))
            {
                yellowPen.EndCap = LineCap.ArrowAnchor;
                // Two arrows point down from y = -50 to y = -25 onto the box's left and right
                // edges.
                g.DrawLine(yellowPen, new PointF(rect.Left, -50f), new PointF(rect.Left, -25f));
                g.DrawLine(yellowPen, new PointF(rect.Right, -50f), new PointF(rect.Right, -25f));

            }

            // Only the hint text is drawn in this block. Because the transform already contains
            // the image offset, the hint is drawn with offsets 0,0 at 50 pixels above the box top,
            // which is y = -65.
            using (Pen yellowPen = new Pen(Color.FromArgb(ZONE_DEFAULT_TRANSPARENT_VALUE, Color.Red), ZONE_DEFAULT_LINE_SIZE))
            {
                yellowPen.DashStyle = DashStyle.Dash;
                yellowPen.StartCap = LineCap.ArrowAnchor;
                yellowPen.EndCap = LineCap.ArrowAnchor;

                //hint
                DrawOutlineText(g, LangTranslator.Translate("Drag to actual people width"), m_counterLineFont, new PointF(rect.Left, rect.Top - ZONE_DEFAULT_LINE_SIZE * ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS),
               Color.FromArgb(ZONE_DEFAULT_TRANSPARENT_VALUE, Color.Blue), 0, 0);

            }
            {

                Point[] pts = new Point[4];
                pts[0] = new Point(rect.Left, rect.Top);
                pts[1] = new Point(rect.Right, rect.Top);
                pts[2] = new Point(rect.Left, rect.Bottom);
                pts[3] = new Point(rect.Right, rect.Bottom);

                // Converts the four corners from the rotated frame to panel pixels, then subtracts
                // the image offset so the stored nodes are image-relative like all other zone
                // data.
                g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);
                int x = mInfo.mImgScnRect.Left;
                int y = mInfo.mImgScnRect.Top;
                // Both loops run to the length of mCalNodeToDetect, while pts holds four corners,
                // so that array must not be longer than four.
                for (int i = 0; i < mInfo.mCalNodeToDetect.Length; i++)
                {
                    pts[i].Offset(-x, -y);
                    mInfo.mCalNodeToDetect[i].setPoint(pts[i]);
                }
                // The transform is reset before the dots are drawn, so fillEllipse, which adds the
                // image offset again, places them at panel positions, and later drawing is no
                // longer rotated.
                g.ResetTransform();
                for (int i = 0; i < mInfo.mCalNodeToDetect.Length; i++)
                {
                    NodeObj node = mInfo.mCalNodeToDetect[i];
                    Rectangle r = Context.node2Rect(node, 8);

                    fillEllipse(g, Brushes.Yellow, r);
                }
            }
        }
        /// <summary>
        /// Places the zone name 15 pixels to the right of its first node, or at (15,0) if the zone
        /// has no nodes. It flips left or moves up when the text would run past the image edge.
        /// </summary>
        void drawZoneName(Graphics g, ZoneObj zone)
        {
            int X = 0;
            int Y = 0;
            if (zone.mNodes.Count > 0)
            {
                NodeObj node0 = zone.mNodes[0];
                X = node0.mX;
                Y = node0.mY;
            }
            X += 15;
            SizeF smallSize = g.MeasureString(zone.mName, m_counterLineFont);
            // Example: node 0 at X=600 in a 640-wide image, with text 80 wide, gives X=615. Since
            // 615+80 ≥ 640, X becomes 615-80-15 = 520. The bottom edge is handled the same way by
            // moving up the text height.
            if (X + smallSize.Width >= mInfo.mImgScnRect.Width)
            {
                X = (int)(X - smallSize.Width - 15);
            }
            if (Y + smallSize.Height >= mInfo.mImgScnRect.Height)
            {
                Y = (int)(Y - smallSize.Height);
            }
            DrawOutlineText(g, zone.mName, m_counterLineFont, new Point(X, Y),
                Color.Black, mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
        }
        /// <summary>
        /// Draws a two-point counting line. Lines with fewer than two nodes are skipped, and any
        /// nodes after the second are ignored.
        /// </summary>
        void drawZoneLine(Graphics g, ZoneObj zone, Pen zonePen)
        {
            List<NodeObj> nodes = zone.mNodes;
            if (nodes.Count < 2)
            {
                return;
            }
            int trans = ZONE_DEFAULT_TRANSPARENT_VALUE;
            bool isSelected = mInfo.mSelectedZone == zone;
            // When one end of the selected line is the selected node, a yellow dot marks that end.
            // Otherwise, for both selected and unselected lines, a 10-pixel yellow stroke goes
            // underneath as an outline.
            if (isSelected && mInfo.mSelectedNodeId == 0)
            {
                int radius =ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS;
                Rectangle rect = Context.node2Rect(nodes[0], radius);
                fillEllipse(g, Brushes.Yellow, rect);
            }
            else if (isSelected && mInfo.mSelectedNodeId == 1)
            {
                int radius = ZONE_WIDTH_CALIBRATION_SELECT_RECT_RADIUS;
                Rectangle rect = Context.node2Rect(nodes[1], radius);
                fillEllipse(g, Brushes.Yellow, rect);
            }
            else
            {//outline yellow
                zonePen.Width = 10;
                zonePen.Color = Color.Yellow;
                zonePen.StartCap = LineCap.RoundAnchor;
                zonePen.EndCap = LineCap.RoundAnchor;
                drawLine(g, zonePen, nodes[0], nodes[1]);
            }

            zonePen.Width = ZONE_DEFAULT_LINE_SIZE;
            // The zone's stored ARGB colour keeps its RGB, and its alpha is replaced with 185.
            // Round caps are used only on the selected line.
            Color c = Color.FromArgb(zone.mColor);
            Color c2 = Color.FromArgb(trans, c.R, c.G, c.B);
            zonePen.Color = c2;
            if (mInfo.mSelectedZone == zone)
            {
                zonePen.StartCap = LineCap.RoundAnchor;
                zonePen.EndCap = LineCap.RoundAnchor;
            }
            else
            {
                zonePen.StartCap = LineCap.NoAnchor;
                zonePen.EndCap = LineCap.NoAnchor;
            }

            drawLine(g, zonePen, nodes[0], nodes[1]);
        }
        /// <summary>
        /// Draw Analytic Map. Private Method
        /// </summary>
        private void drawOverlayAnalytic(Graphics g, Rectangle videoRectToScreen)
        {
            // In calibration mode only the grid and reference human are drawn, and only when
            // calibration is enabled. Otherwise each category is drawn if its visibility flag is
            // set.
            if (mInfo.mMode == Info.kModeCalibration)
            {
                if (mInfo.mSiteSetting.mCalibration.mEnabled)
                {
                    drawGrid(g);

                }
            }
            else
            {
                if (mInfo.mVisibles[SiteSettingItem.kCountingId])
                {
                    drawCounting(g);
                }if (mInfo.mVisibles[SiteSettingItem.kIntrusionId])
                {
                    drawIntrusion(g);
                }if (mInfo.mVisibles[SiteSettingItem.kLoiteringId])
                {
                    drawLoitering(g);
                }if (mInfo.mVisibles[SiteSettingItem.kUnattendedObjId])
                {
                    drawUnattendedObj(g);
                }
                // The selected zone is drawn after every category, so it lies on top; the category
                // methods skip it to avoid drawing it twice.
                drawSelected(g);
            }

            // Tracked objects are drawn last in both modes, so boxes and labels sit above zones
            // and the grid.
            drawObjs(g);
        }


        /// <summary>
        /// Update the content of UdpPresentation. Private Method
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">paint event arguments, include graphic context</param>
        private void onPaint(object sender, PaintEventArgs e)
        {
            // Does nothing while IsDrawOnBitmap is set. Any exception raised during drawing is
            // printed to the console and the paint ends early.
            try
            {
                if (!IsDrawOnBitmap)
                {
                    Graphics g = e.Graphics;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The lock covers the image draw and all overlays, so UpdateUdpImage cannot
                    // replace mImg partway through a paint.
                    lock (m_lockUdpImage)
                    {

                        if (mInfo.mImg != null)
                        {
                            if (m_isKeepAspectRatio)
                            {
                                int originalWidth = mInfo.mImg.Width;
                                int originalHeight = mInfo.mImg.Height;

                                double orginalRatio = originalWidth / (double)originalHeight;

                                int panelX = 0;
                                int panelY = 0;
                                int panelWidth = 0;
                                int panelHeight = 0;


                                // Tries fitting to the panel height first and falls back to the
                                // width. For a 640x480 image (ratio 1.333) in an 800x400 panel,
                                // the width is 533 and x = 133. In a 400x600 panel, 600*1.333 =
                                // 800 is too wide, so the image is 400x300 with y = 150.
                                panelWidth = (int)(this.Height * orginalRatio);
                                if (panelWidth <= this.Width)
                                {
                                    panelHeight = this.Height;
                                    panelX = (this.Width - panelWidth) / 2;
                                }
                                else
                                {
                                    panelWidth = this.Width;
                                    panelHeight = (int)(this.Width / orginalRatio);
                                    panelY = (this.Height - panelHeight) / 2;
                                }

                                mInfo.mImgScnRect = new Rectangle(panelX, panelY, panelWidth, panelHeight);
                                g.DrawImage(mInfo.mImg, mInfo.mImgScnRect,
                                       new Rectangle(0, 0, originalWidth, originalHeight),//src image
                                       GraphicsUnit.Pixel);
                            }
                            else
                            {
                                // Without aspect keeping, the image is stretched over the whole
                                // client area and no offset is applied.
                                mInfo.mImgScnRect = new Rectangle(0, 0,
                                    ClientRectangle.Width, ClientRectangle.Height);

                                g.DrawImage(mInfo.mImg, mInfo.mImgScnRect);
                            }
                            // Settings and results receive the on-screen image size before any
                            // overlay reads them. After that, the drawing wrappers only add the
                            // rectangle's X and Y.
                            mInfo.mSiteSetting.setBasedValue(mInfo.mImgScnRect.Size);
                            mInfo.mResultCollection.setBasedValue(mInfo.mImgScnRect.Size);
                            drawExtraText(g, mInfo.mImgScnRect);
                            drawOverlayAnalytic(g, mInfo.mImgScnRect);
                            if (mInfo.mIsTipEnabled)
                            {
                                DrawTips(g, mInfo.mImgScnRect, mInfo.mTipStr);
                            }

                        }
                        else
                        {
                            // With no image yet, the rectangle is reset to the client area and a
                            // translated waiting message is shown in place of every overlay.
                            mInfo.mImgScnRect = new Rectangle(0, 0,
                                ClientRectangle.Width, ClientRectangle.Height);
                            DrawTips(g, mInfo.mImgScnRect, LangTranslator.Translate("Waiting for video..."));
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// force refreshing the gui
        /// </summary>
        public void InvalidateGui()
        {
            // Only marks the panel for repainting; onPaint runs later on the UI thread.
            this.Invalidate();
        }


        /// <summary>
        /// Draw text with shadow
        /// </summary>
        /// <param name="g">graphic context</param>
        /// <param name="text">text to be drawn</param>
        /// <param name="font">font</param>
        /// <param name="p">point to draw on</param>
        void DrawShadowText(Graphics g, string text, Font font, PointF p)
        {
            // Builds two glyph paths from the same text. The second is shifted 2 pixels right and
            // down and filled in translucent black as a shadow, then the first is filled white and
            // outlined in black on top.
            SizeF size = g.MeasureString(text, font);
            RectangleF rect = new RectangleF(p, size);
            StringFormat sf = StringFormat.GenericTypographic;
            float dpi = g.DpiY;

            using (GraphicsPath path = GetStringPath(text, dpi, rect, font, sf))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                RectangleF shadowrect = rect;
                shadowrect.Offset(2f, 2f);
                using (GraphicsPath shadowpath = GetStringPath(text, dpi, shadowrect, font, sf))
                {
                    Brush brush = new SolidBrush(Color.FromArgb(100, 0, 0, 0));
                    g.FillPath(brush, shadowpath);
                    brush.Dispose();
                }
                
                g.FillPath(Brushes.White, path);
                g.DrawPath(Pens.Black, path);
            }

        }

        /// <summary>
        /// Get the string path. Private Method
        /// </summary>
        /// <param name="s">string</param>
        /// <param name="dpi">dpi</param>
        /// <param name="rect">rectangle</param>
        /// <param name="font">font</param>
        /// <param name="format">format</param>
        /// <returns>generated graphic path</returns>
        GraphicsPath GetStringPath(string s, float dpi, RectangleF rect, Font font,
                               StringFormat format)
        {
            // Converts the font's point size to pixels before adding the glyphs. At 96 dpi, a
            // 12-point font gives 96*12/72 = 16.
            GraphicsPath p = new GraphicsPath();

            // Convert font size into appropriate coordinates
            float emSize = dpi * font.SizeInPoints / 72;

            p.AddString(s, font.FontFamily, (int)font.Style, emSize, rect, format);
            return p;
        }

        /// <summary>
        /// Draw the text with outline. Private Method
        /// </summary>
        /// <param name="g">graphic context</param>
        /// <param name="text">text to be drawn</param>
        /// <param name="font">font</param>
        /// <param name="pt">position</param>
        /// <param name="textColor">text color</param>
        /// <param name="outlineW">outline width</param>
        private void DrawOutlineText(Graphics g, string text, Font font,
       PointF pt, Color textColor, int outlineW, int offX, int offY)
        {
            // Moves the anchor by the given offset, which is usually the image rectangle's X and
            // Y.
            pt = new PointF(pt.X + offX, pt.Y + offY);
            using (Pen oPen = new Pen(textColor, font.Size / 2))
            {
                oPen.LineJoin = LineJoin.Round;
                using (GraphicsPath gPath = new GraphicsPath())
                {
                    // Unlike GetStringPath, the glyphs are added at font.Size without a dpi
                    // conversion.
                    gPath.AddString(text, font.FontFamily, (int)font.Style, font.Size, pt, StringFormat.GenericTypographic);
                    using (GraphicsPath outline = (GraphicsPath)gPath.Clone())
                    {
                        // The width set when the pen was created is replaced by outlineW. Widening
                        // the cloned path by that pen gives the halo shape, which is filled yellow
                        // under the text.
                        oPen.Width = outlineW;
                        outline.Widen(oPen);

                        g.FillPath(Brushes.Yellow, outline);
                        using (SolidBrush tBrush = new SolidBrush(textColor))
                        {
                            g.FillPath(tBrush, gPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above, except the halo width stays at half the font size: 7 pixels
        /// for the 14-size counter font.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, PointF p, Color textColor, int offX, int offY)
        {
            p = new PointF(p.X + offX, p.Y + offY);
            using (Pen pen = new Pen(textColor, font.Size / 2))
            {
                pen.LineJoin = LineJoin.Round;
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddString(text, font.FontFamily, (int)font.Style, font.Size, p, StringFormat.GenericTypographic);
                    using (GraphicsPath outline = (GraphicsPath)path.Clone())
                    {
                        // The text path is widened into a halo and filled yellow before the text
                        // itself is filled in textColor, so the text stays readable over any
                        // image.
                        outline.Widen(pen);
                        g.FillPath(Brushes.Yellow, outline);
                        using (SolidBrush brush = new SolidBrush(textColor))
                        {
                            g.FillPath(brush, path);
                        }
                    }
                }
            }
        }



        #region UpdateImage

        /// <summary>
        /// Update the image in mInfo.mImg. This method must be
        /// called if we need to update udp data presentation's
        /// image because of performance.
        /// </summary>
        /// <param name="img"></param>
        public void UpdateUdpImage(Image img)
        {
            // Only the image reference is swapped under the lock, then a repaint is requested.
            lock (m_lockUdpImage)
            {
                mInfo.mImg = img;
            }
            InvalidateGui();
        }

        /// <summary>
        /// get the udp image.
        /// </summary>
        /// <returns></returns>
        public Image GetUdpImage()
        {
            // The reference is read under the same lock as onPaint and UpdateUdpImage. The
            // returned Image is the same object the panel keeps drawing.
            Image tempImg = null;

            lock (m_lockUdpImage)
            {
                tempImg = mInfo.mImg;
            }
            
            return tempImg;
        }

        /// <summary>
        /// Shared by onPaint, UpdateUdpImage and GetUdpImage to coordinate access to mInfo.mImg.
        /// </summary>
        readonly object m_lockUdpImage = new object();

        #endregion

        #region About Zone
        /// <summary>
        /// Starts at mInfo.mLastCountingId and counts up past every id already used by a counting
        /// setting. With last id 2 and ids 2 and 3 taken, it returns 4. mLastCountingId itself is
        /// not changed.
        /// </summary>
        int getFreeCountingId()
        {
            SiteSettingItem info = mInfo.mSiteSetting;
            int id = mInfo.mLastCountingId;
            while (info.findCountingSettingById(id) != null)
            {
                id++;
            }

            return id;
        }
        public int getDefaultIntColor(int idx)
        {
            // Cycles through the colour list, so an index equal to the list length wraps to 0. The
            // index must be non-negative, because C# % keeps the sign of the left operand.
            idx %= Info.kIColorList.Length;
            return Info.kIColorList[idx];
        }
        /// <summary>
        /// Adds a horizontal counting line centred on the base centre, with a calibration box, and
        /// makes it the selected zone with no node or edge selected.
        /// </summary>
        public void addZoneForCounting()
        {
            Point center = mInfo.getBaseCenter();
            CountingSetting countingSetting = new CountingSetting();
            int id = getFreeCountingId();
            ZoneObj zone = new ZoneObj();
            countingSetting.mId = id;
            zone.mName = String.Format("CL {0:00}", id);
            zone.mType = ZoneObj.kTypeLine;
            // Half-length is a quarter of the base width. For a 640-wide base, width is 160, so
            // the nodes sit at centre.X ± 160 and the line is 320 long.
            int width = mInfo.mSiteSetting.mBasedValue.Width / 4;
            Point p0 = center;
            Point p1 = center;
            p0.X -= width;
            p1.X += width;

            zone.mNodes.Add(new NodeObj(p0.X, p0.Y));
            zone.mNodes.Add(new NodeObj(p1.X, p1.Y));

            // The colour follows the counting id, so the same id always gets the same colour.
            zone.mColor = getDefaultIntColor(id);
            countingSetting.mZone = zone;

            CountingCalibrationObj calibration = new CountingCalibrationObj();
            // The calibration box spans half of the half-length on each side of the midpoint. With
            // width 160, L = -80 and R = 80, with no top or bottom extent.
            int d = width / 2;
            calibration.L = -d;
            calibration.R = d;
            calibration.T = 0;
            calibration.D = 0;

            countingSetting.mCalbration = calibration;
            mInfo.mSiteSetting.mCountingSettings.Add(countingSetting);

            mInfo.mSelectedType = SiteSettingItem.kCountingId;
            mInfo.mSelectedZone = zone;
            // Selection points at the new setting, which is last in the list after Add.
            // ReverseAZoneInOutDirectionDirection relies on this index.
            mInfo.mSelectedZoneId = mInfo.mSiteSetting.mCountingSettings.Count - 1;
            mInfo.mSelectedNodeId = -1;
            mInfo.mSelectedLineId = -1;
        }
        /// <summary>
        /// Adds a rectangular intrusion region centred on the base centre and selects it.
        /// </summary>
        public void addZoneForIntrusion()
        {
            Point center = mInfo.getBaseCenter();
            IntrusionSetting setting = new IntrusionSetting();
            ZoneObj zone = new ZoneObj();
            zone.mName = "Intrusion";
            zone.mType = ZoneObj.kTypeRegion;
            Point p0 = center;
            Point p1 = center;
            Point p2 = center;
            Point p3 = center;

            // Each half-size is a sixth of the base. A 640x480 base gives step 106 and vstep 80,
            // so the region is 212x160.
            int step = mInfo.mSiteSetting.mBasedValue.Width / 6;
            int vstep = mInfo.mSiteSetting.mBasedValue.Height / 6;

            p0.X -= step; p0.Y -= vstep;
            p1.X += step; p1.Y -= vstep;
            p2.X += step; p2.Y += vstep;
            p3.X -= step; p3.Y += vstep;


            // Nodes go top-left, top-right, bottom-right, bottom-left, which is clockwise on
            // screen. drawZone closes the last edge back to the first node.
            zone.mNodes.Add(new NodeObj(p0));
            zone.mNodes.Add(new NodeObj(p1));
            zone.mNodes.Add(new NodeObj(p2));
            zone.mNodes.Add(new NodeObj(p3));
            // The colour index is the number of existing intrusion settings, taken before the new
            // one is added, so the first zone gets colour 0.
            int colorIdx = mInfo.mSiteSetting.mIntrusionSettings.Count;
            zone.mColor = getDefaultIntColor(colorIdx);

            setting.mZone = zone;
            mInfo.mSiteSetting.mIntrusionSettings.Add(setting);

            mInfo.mSelectedType = SiteSettingItem.kIntrusionId;
            mInfo.mSelectedZone = zone;
            mInfo.mSelectedZoneId = mInfo.mSiteSetting.mIntrusionSettings.Count - 1;
            mInfo.mSelectedNodeId = -1;
            mInfo.mSelectedLineId = -1;
        }
        /// <summary>
        /// Same construction as addZoneForIntrusion, adding the region to the loitering settings
        /// and selecting it.
        /// </summary>
        public void addZoneForLoitering()
        {
            Point center = mInfo.getBaseCenter();
            LoiteringSetting setting = new LoiteringSetting();
            ZoneObj zone = new ZoneObj();
            zone.mName = "Loitering";
            zone.mType = ZoneObj.kTypeRegion;
            Point p0 = center;
            Point p1 = center;
            Point p2 = center;
            Point p3 = center;

            int step = mInfo.mSiteSetting.mBasedValue.Width / 6;
            int vstep = mInfo.mSiteSetting.mBasedValue.Height / 6;

            p0.X -= step; p0.Y -= vstep;
            p1.X += step; p1.Y -= vstep;
            p2.X += step; p2.Y += vstep;
            p3.X -= step; p3.Y += vstep;


            zone.mNodes.Add(new NodeObj(p0));
            zone.mNodes.Add(new NodeObj(p1));
            zone.mNodes.Add(new NodeObj(p2));
            zone.mNodes.Add(new NodeObj(p3));
            int colorIdx = mInfo.mSiteSetting.mLoiteringSettings.Count;
            zone.mColor = getDefaultIntColor(colorIdx);

            setting.mZone = zone;
            mInfo.mSiteSetting.mLoiteringSettings.Add(setting);

            mInfo.mSelectedType = SiteSettingItem.kLoiteringId;
            mInfo.mSelectedZone = zone;
            mInfo.mSelectedZoneId = mInfo.mSiteSetting.mLoiteringSettings.Count - 1;
            mInfo.mSelectedNodeId = -1;
            mInfo.mSelectedLineId = -1;
        }
        /// <summary>
        /// Same construction as addZoneForIntrusion, adding the region to the unattended-object
        /// settings and selecting it.
        /// </summary>
        public void addZoneForUnattendedObj()
        {
            Point center = mInfo.getBaseCenter();
            UnattendedObjSetting setting = new UnattendedObjSetting();
            ZoneObj zone = new ZoneObj();
            zone.mName = "UnattendedObj";
            zone.mType = ZoneObj.kTypeRegion;
            Point p0 = center;
            Point p1 = center;
            Point p2 = center;
            Point p3 = center;

            int step = mInfo.mSiteSetting.mBasedValue.Width / 6;
            int vstep = mInfo.mSiteSetting.mBasedValue.Height / 6;

            p0.X -= step; p0.Y -= vstep;
            p1.X += step; p1.Y -= vstep;
            p2.X += step; p2.Y += vstep;
            p3.X -= step; p3.Y += vstep;


            zone.mNodes.Add(new NodeObj(p0));
            zone.mNodes.Add(new NodeObj(p1));
            zone.mNodes.Add(new NodeObj(p2));
            zone.mNodes.Add(new NodeObj(p3));
            int colorIdx = mInfo.mSiteSetting.mUnattendedObjSettings.Count;
            zone.mColor = getDefaultIntColor(colorIdx);

            setting.mZone = zone;
            mInfo.mSiteSetting.mUnattendedObjSettings.Add(setting);

            mInfo.mSelectedType = SiteSettingItem.kUnattendedObjId;
            mInfo.mSelectedZone = zone;
            mInfo.mSelectedZoneId = mInfo.mSiteSetting.mUnattendedObjSettings.Count - 1;
            mInfo.mSelectedNodeId = -1;
            mInfo.mSelectedLineId = -1;
        }
        /// <summary>
        /// Searches the counting, intrusion, loitering and unattended lists in that order and
        /// removes the first setting that owns the zone. A null zone returns at once.
        /// </summary>
        public void removeZone(ZoneObj zone)
        {
            if (zone == null)
            {
                return;
            }

            //remove setting

            bool deleted = false;
            if (!deleted)
            {
                CountingSetting countingSetting = mInfo.zone2CountingSetting(zone);
                if (countingSetting != null)
                {
                    mInfo.mSiteSetting.mCountingSettings.Remove(countingSetting);
                    deleted = true;
                }
            }
            if (!deleted)
            {
                IntrusionSetting intrusionSetting = mInfo.zone2IntrusionSetting(zone);
                if (intrusionSetting != null)
                {
                    mInfo.mSiteSetting.mIntrusionSettings.Remove(intrusionSetting);
                    deleted = true;
                }
            }
            if (!deleted)
            {
                LoiteringSetting loiteringSetting = mInfo.zone2LoiteringSetting(zone);
                if (loiteringSetting != null)
                {
                    mInfo.mSiteSetting.mLoiteringSettings.Remove(loiteringSetting);
                    deleted = true;
                }
            }
            if (!deleted)
            {
                UnattendedObjSetting unattendedObjSetting = mInfo.zone2UnattendedObjSetting(zone);
                if (unattendedObjSetting != null)
                {
                    mInfo.mSiteSetting.mUnattendedObjSettings.Remove(unattendedObjSetting);
                    deleted = true;
                }
            }

            // The selection is cleared even when no setting owned the zone.
            mInfo.mSelectedZone = null;
            mInfo.mSelectedZoneId = -1;
            mInfo.mSelectedNodeId = -1;
            mInfo.mSelectedLineId = -1;
            mInfo.mSelectedType = -1;
        }
        /// <summary>
        /// Clears only the categories whose visibility flag is set; hidden categories keep their
        /// zones. Then repaints.
        /// </summary>
        public void DeleteAllZones()
        {
            SiteSettingItem info = mInfo.mSiteSetting;
            bool []visibles=mInfo.mVisibles;
            if (visibles[SiteSettingItem.kCountingId])
            {
                info.mCountingSettings.Clear();
            }
           if (visibles[SiteSettingItem.kIntrusionId])
            {
            info.mIntrusionSettings.Clear();
            }
           if (visibles[SiteSettingItem.kLoiteringId])
            {
            info.mLoiteringSettings.Clear();
            }
           if (visibles[SiteSettingItem.kUnattendedObjId])
            {
            info.mUnattendedObjSettings.Clear();
            }
            
            InvalidateGui();
        }

        /// <summary>
        /// Reverse a Counting Zone. In/Out Direction
        /// </summary>
        /// <returns></returns>
        public bool ReverseAZoneInOutDirectionDirection()
        {
            // Requires a selected counting zone whose index lies inside the counting list;
            // otherwise it returns false and changes nothing.
            if (mInfo.mSelectedZoneId < 0 || mInfo.mSelectedType != SiteSettingItem.kCountingId
                || mInfo.mSelectedZoneId >= mInfo.mSiteSetting.mCountingSettings.Count)
            {
                return false;
            }

            // Swaps the two end nodes, which flips the perpendicular used by drawCountingResult
            // and so the side labelled "In". Clear drops any node after the second.
            List<NodeObj> nodes = mInfo.mSiteSetting.mCountingSettings[mInfo.mSelectedZoneId].mZone.mNodes;
            NodeObj newNode0 = nodes[0];
            NodeObj newNode1 = nodes[1];
            nodes.Clear();
            nodes.Add(newNode1);
            nodes.Add(newNode0);

            InvalidateGui();
            return true;
        }
        #endregion

        #region wrapper for Graphic

        /// <summary>
        /// This and the other wrappers below take image-relative coordinates and add mImgScnRect's
        /// X and Y. Point and Rectangle are value types, so the caller's copy is left unchanged.
        /// </summary>
        void fillEllipse(Graphics g, Brush brush, Rectangle rect)
        {
            rect.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            g.FillEllipse(brush, rect);
        }

        /// <summary>
        /// Converts both nodes to points and shifts them into panel coordinates before drawing.
        /// </summary>
        public void drawLine(Graphics g, Pen pen, NodeObj node0, NodeObj node1)
        {
            Point pt0 = node0.toPoint();
            pt0.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            Point pt1 = node1.toPoint();
            pt1.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            g.DrawLine(pen, pt0, pt1);
        }

        /// <summary>
        /// Same shift for integer points, such as object track points.
        /// </summary>
        public void drawLine(Graphics g, Pen pen, Point pt0, Point pt1)
        {
            pt0.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            pt1.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            g.DrawLine(pen, pt0, pt1);
        }
        /// <summary>
        /// Float overload used by the grid and the human figure, whose projected points are
        /// image-relative.
        /// </summary>
        public void drawLine(Graphics g, Pen pen, PointF pt0, PointF pt1)
        {
            pt0.X += mInfo.mImgScnRect.X;
            pt0.Y += mInfo.mImgScnRect.Y;
            pt1.X += mInfo.mImgScnRect.X;
            pt1.Y += mInfo.mImgScnRect.Y;

            g.DrawLine(pen, pt0, pt1);
        }

        /// <summary>
        /// Copies and shifts every vertex so the caller's array is left as it was.
        /// </summary>
        public void fillPolygon(Graphics g, Brush brush, Point[] pts)
        {
            List<Point> newPts = new List<Point>();
            int x = mInfo.mImgScnRect.X;
            int y = mInfo.mImgScnRect.Y;
            for (int i = 0; i < pts.Length; i++)
            {
                Point pt = pts[i];
                pt.Offset(x, y);
                newPts.Add(pt);
            }
            g.FillPolygon(brush, newPts.ToArray());
        }

        /// <summary>
        /// Node version used by drawZone to fill region zones.
        /// </summary>
        public void fillPolygon(Graphics g, Brush brush, NodeObj[] nodes)
        {
            List<Point> newPts = new List<Point>();
            int x = mInfo.mImgScnRect.X;
            int y = mInfo.mImgScnRect.Y;
            for (int i = 0; i < nodes.Length; i++)
            {
                Point pt = nodes[i].toPoint();
                pt.Offset(x, y);
                newPts.Add(pt);
            }
            g.FillPolygon(brush, newPts.ToArray());
        }

        /// <summary>
        /// Adds the image offset to the translation, so a transformed frame's origin is an
        /// image-relative point.
        /// </summary>
        public void translateTransform(Graphics g, int dx,int dy)
        {
            g.TranslateTransform(dx + mInfo.mImgScnRect.X, dy + mInfo.mImgScnRect.Y);
        }

        /// <summary>
        /// Used for object boxes, whose mRect is image-relative.
        /// </summary>
        public void drawRectangle(Graphics g, Pen pen, Rectangle rect)
        {
            rect.Offset(mInfo.mImgScnRect.X, mInfo.mImgScnRect.Y);
            g.DrawRectangle(pen, rect);
        }
        #endregion
        #region Grid
        /// <summary>
        /// Draws the calibration ground grid: lines of constant x and of constant z on the ground
        /// plane, projected and clipped to the image, followed by the reference human figure. All
        /// tests use image-relative coordinates.
        /// </summary>
        void drawGrid(Graphics g)
        {
            using (Pen linePen = new Pen(Color.FromArgb(128, 10, 180, 10), 0.1f))
            {
                bool isVertical = true;
                bool isHorizontal = true;
                Rectangle vecRegion = mInfo.mImgScnRect;
                // With the origin moved to (0,0), containment tests match projection results,
                // which have no panel offset.
                vecRegion.X = vecRegion.Y = 0;
                #region Horizontal
                if (isHorizontal)
                {
                    PointF[] pts = new PointF[4];
                    bool[] ptsExist = new bool[4];
                    // A point far out along the z axis serves as the common end for every
                    // constant-x line when it falls inside the image.
                    PointF zeroAxis = projection(0, 0, 100);
                    bool hasZero = vecRegion.Contains((int)zeroAxis.X, (int)zeroAxis.Y);
                    // The borders are pulled in by one pixel so that intersection points land
                    // inside the region for the Contains tests.
                    float left = vecRegion.Left + 1;
                    float right = vecRegion.Right - 1;
                    float top = vecRegion.Top + 1;
                    float bottom = vecRegion.Bottom - 1;

                    float curX = 0.1f;

                    float startX = -30;
                    float endX = 30;
                    // Traced step by step, lines are drawn at x = -30, -29.5, -19.5, -9.5, 0.5,
                    // 10.5 and 20.5. At 20.5 the remaining range is under 10, the step becomes
                    // 29.5, and the next x of 50 ends the loop.
                    for (float x = startX; x <= endX; x += curX)
                    {
                        // The branch test looks at the previous step, not at x. Only the initial
                        // 0.1 falls in (-0.8, 0.5), so 0.5 is used exactly once.
                        if (curX > -0.8f && curX < 0.5f)
                            curX = 0.5f;
                        else if ((endX - x) < 10)
                            curX = 50 - x;
                        else
                            curX = 10;
                        // Projecting two ground points 0.01 apart in z gives the screen direction
                        // of the line x = constant.
                        PointF basePoint = projection(x, 0, 0);
                        PointF newPoint = projection(x, 0, 0.01f);

                        // The slope is dy/dx on screen. A zero denominator gives an infinite value
                        // or NaN, which the vertical branch below catches.
                        float xSlope = (basePoint.Y - newPoint.Y) / (basePoint.X - newPoint.X);
                        float xASlope = Math.Abs(xSlope);

                        // Zero slope means a horizontal screen line across the image at
                        // basePoint.Y. The other two entries get placeholders for edges the line
                        // does not cross.
                        if (xASlope == 0)
                        {
                            //Parallel to screen
                            pts[0] = new PointF(left, basePoint.Y);
                            pts[1] = new PointF(right, basePoint.Y);
                            pts[2] = new PointF(Single.MaxValue, Single.MaxValue);
                            pts[3] = new PointF(Single.MaxValue, Single.MaxValue);
                        }
                        else if (xASlope > 100 || Double.IsNaN(xSlope))
                        {
                            //Vertical to screen
                            pts[0] = new PointF(Single.MaxValue, Single.MaxValue);
                            // A steep or undefined slope is treated as a vertical screen line
                            // crossing the top and bottom borders at basePoint.X.
                            pts[1] = new PointF(Single.MaxValue, Single.MaxValue);
                            pts[2] = new PointF(basePoint.X, top);
                            pts[3] = new PointF(basePoint.X, bottom);
                        }
                        else
                        {
                            //normal
                            pts[0] = getPtBySlopePoint_y(xSlope, basePoint, left);
                            // Otherwise the line is intersected with all four borders: left and
                            // right give pts 0 and 1, top and bottom give pts 2 and 3.
                            pts[1] = getPtBySlopePoint_y(xSlope, basePoint, right);
                            pts[2] = getPtBySlopePoint_x(xSlope, basePoint, top);
                            pts[3] = getPtBySlopePoint_x(xSlope, basePoint, bottom);
                        }
                        // Only intersections that fall inside the image are usable as segment
                        // ends.
                        ptsExist[0] = vecRegion.Contains((int)pts[0].X, (int)pts[0].Y);
                        ptsExist[1] = vecRegion.Contains((int)pts[1].X, (int)pts[1].Y);
                        ptsExist[2] = vecRegion.Contains((int)pts[2].X, (int)pts[2].Y);
                        ptsExist[3] = vecRegion.Contains((int)pts[3].X, (int)pts[3].Y);
                        bool exist = false;
                        PointF[] existPts = new PointF[2];
                        // When the far point is visible, each line runs from it to one border
                        // point. Lines left of x = 0 prefer the left border and lines right of it
                        // prefer the right, and both fall back to the bottom border.
                        if (hasZero)
                        {
                            existPts[0] = zeroAxis;
                            if (x < 0)
                            {
                                if (ptsExist[0])
                                {
                                    existPts[1] = pts[0];
                                    exist = true;
                                }
                                else if (ptsExist[3])
                                {
                                    existPts[1] = pts[3];
                                    exist = true;
                                }
                            }
                            else
                            {
                                if (ptsExist[1])
                                {
                                    existPts[1] = pts[1];
                                    exist = true;
                                }
                                else if (ptsExist[3])
                                {
                                    existPts[1] = pts[3];
                                    exist = true;
                                }
                            }

                        }
                        else
                        {
                            // Without the far point, the first two in-image intersections in left,
                            // right, top, bottom order become the segment ends. A line with fewer
                            // than two is skipped.
                            int existCount = 0;
                            for (int i = 0; i < 4; i++)
                            {
                                if (ptsExist[i])
                                {
                                    existPts[existCount] = pts[i];
                                    existCount++;
                                    if (existCount >= 2)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (exist)
                        {
                            drawLine(g, linePen, existPts[0], existPts[1]);
                        }
                    }
                }
                #endregion
                #region Vertical
                if (isVertical)
                {
                    PointF[] pts = new PointF[4];
                    bool[] ptsExist = new bool[4];
                    // The constant-z lines share a far point out along the x axis.
                    PointF zeroAxis = projection(100, 0, 0);
                    bool hasZero = vecRegion.Contains((int)zeroAxis.X, (int)zeroAxis.Y);
                    float left = vecRegion.Left + 1;
                    float right = vecRegion.Right - 1;
                    float top = vecRegion.Top + 1;
                    float bottom = vecRegion.Bottom - 1;

                    float curDelta = 0.1f;
                    float startZ = 0;
                    // When the far point is outside the image, z starts at -5 so some lines lie
                    // nearer than the origin.
                    if (!hasZero)
                    {
                        startZ = -5;
                    }
                    float endZ = 100;
                    // Lines are drawn at z = 0, 0.5, 10.5, and so on up to 90.5, which is 11
                    // lines. Starting from -5, they are drawn at -5, -4.5, 5.5 and so on up to
                    // 95.5, which is 12 lines.
                    for (float z = startZ; z < endZ; z += curDelta)
                    {
                        if (curDelta > -2f && curDelta < 0.5f)
                            curDelta = 0.5f;
                        else
                            curDelta = 10;
                        PointF basePoint = projection(0, 0, z);
                        PointF newPoint = projection(0.01f, 0, z);

                        float slope = (basePoint.Y - newPoint.Y) / (basePoint.X - newPoint.X);
                        // Unlike the horizontal pass, this test compares the signed slope with
                        // 100.
                        if (slope == 0)
                        {
                            //Parallel to screen
                            pts[0] = new PointF(left, basePoint.Y);
                            pts[1] = new PointF(right, basePoint.Y);
                            pts[2] = new PointF(Single.MaxValue, Single.MaxValue);
                            pts[3] = new PointF(Single.MaxValue, Single.MaxValue);
                        }
                        else if (slope > 100 || Double.IsNaN(slope))
                        {
                            //Vertical to screen
                            pts[0] = new PointF(Single.MaxValue, Single.MaxValue);
                            pts[1] = new PointF(Single.MaxValue, Single.MaxValue);
                            pts[2] = new PointF(basePoint.X, top);
                            pts[3] = new PointF(basePoint.X, bottom);
                        }
                        else
                        {
                            //normal
                            pts[0] = getPtBySlopePoint_y(slope, basePoint, left);
                            pts[1] = getPtBySlopePoint_y(slope, basePoint, right);
                            pts[2] = getPtBySlopePoint_x(slope, basePoint, top);
                            pts[3] = getPtBySlopePoint_x(slope, basePoint, bottom);
                        }
                        ptsExist[0] = vecRegion.Contains((int)pts[0].X, (int)pts[0].Y);
                        ptsExist[1] = vecRegion.Contains((int)pts[1].X, (int)pts[1].Y);
                        ptsExist[2] = vecRegion.Contains((int)pts[2].X, (int)pts[2].Y);
                        ptsExist[3] = vecRegion.Contains((int)pts[3].X, (int)pts[3].Y);
                        bool exist = false;
                        PointF[] existPts = new PointF[2];
                        if (hasZero)
                        {
                            existPts[0] = zeroAxis;
                            // Starting from float.MinValue makes the first in-image intersection
                            // win, and then the one lowest on screen (largest Y) is kept as the
                            // second end.
                            existPts[1].Y = float.MinValue;
                            for (int i = 0; i < 4; i++)
                            {
                                if (ptsExist[i] && pts[i].Y > existPts[1].Y)
                                {
                                    existPts[1] = pts[i];
                                    exist = true;
                                }
                            }
                        }
                        else
                        {
                            int existCount = 0;
                            for (int i = 0; i < 4; i++)
                            {
                                if (ptsExist[i])
                                {
                                    existPts[existCount] = pts[i];
                                    existCount++;
                                    if (existCount >= 2)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (exist)
                        {
                            drawLine(g, linePen, existPts[0], existPts[1]);
                        }
                    }
                }
                #endregion
                // The same pen draws the human figure, in dark red.
                linePen.Color = Color.DarkRed;
                drawHuman(g, linePen);
            }
        }

        /// <summary>
        /// Projects a 0.8-unit vertical segment standing at the ground point mCalHuman3dCoord,
        /// where X is x and Y is z. It stores the segment's screen ends in mCalHuman2dLine and
        /// draws it only when its foot lies inside the image.
        /// </summary>
        void drawHuman(Graphics g, Pen pen)
        {
            PointF pos3d = mInfo.mCalHuman3dCoord;
            PointF bottom = projection(pos3d.X, 0, pos3d.Y);

            float heightInMeter = 0.8f;
            PointF top = projection(pos3d.X, heightInMeter, pos3d.Y);
            PointF topRight = projection(pos3d.X + 0.1f, heightInMeter, pos3d.Y);

            // Top goes to index 0 and bottom to index 1 as image-relative integer points.
            mInfo.mCalHuman2dLine[0].mX = (int)top.X;
            mInfo.mCalHuman2dLine[0].mY = (int)top.Y;
            mInfo.mCalHuman2dLine[1].mX = (int)bottom.X;
            mInfo.mCalHuman2dLine[1].mY = (int)bottom.Y;


            fineTuneCalHeight(mInfo.mSiteSetting.mCalibration.mHeight);

            pen.EndCap = LineCap.RoundAnchor;

            // The pen width is the projected screen length of 0.1 units at the figure's top, plus
            // 1. A nearer figure is therefore drawn thicker, and mCalHumanW records that width.
            float humanWidth = (float)distance(top, topRight);
            pen.Width = mInfo.mCalHumanW = 1 + humanWidth;

            Rectangle r = mInfo.mImgScnRect;

            mInfo.mIsHumanOut = false;
            // The foot is tested against the image size in image-relative pixels. When it is
            // outside and an adjustment was requested, the figure is moved back to a tilt-based
            // default position.
            if (bottom.X < 0 
                || bottom.X >= r.Width
                || bottom.Y < 0 
                || bottom.Y >= r.Height)
            {
                mInfo.mIsHumanOut = true;
                if (mInfo.mIsNeedAdjustHumanCoord)
                {
                    resetHumanPos();
                }
            }
            if (!mInfo.mIsHumanOut)
            {
                drawLine(g, pen, bottom, top);
            }
            // The adjustment request lasts for this one draw only.
            mInfo.mIsNeedAdjustHumanCoord = false;
        }

        

        /// <summary>
        /// after change tilt, we must reset the human position and
        /// human size relative to the tilt.
        /// </summary>
        public void resetHumanPos()
        {
            // Chooses the figure's default depth from the tilt after Calibration.toDegree. A
            // steeper tilt puts it nearer: for example 80 gives Z = 1.2 and 60 gives Z = 5.
            float tilt = mInfo.mSiteSetting.mCalibration.mTilt;
            tilt = Calibration.toDegree(tilt);
            float Z = 20;
            // Thresholds are checked from steepest down. Exactly 55 falls to the "> 40" case (Z =
            // 8), and a tilt of 15 or less keeps the starting Z of 20.
            if (tilt >= 85) { Z = 0; }
            else if (tilt >= 75) { Z = 1.2f; }
            else if (tilt >= 65) { Z = 3; }
            else if (tilt > 55) { Z = 5; }
            else if (tilt > 40) { Z = 8; }
            else if (tilt > 25) { Z = 20; }
            else if (tilt > 15) { Z = 30; }
            mInfo.mCalHuman3dCoord = new PointF(0, Z);
        }

        //not used
        void drawBox(Graphics g, Pen pen, float x0, float y0, float x1, float y1, float depth)
        {
            // Projects the eight corners of a box whose near face starts at z = 0.1 and draws its
            // twelve edges. The projected points are drawn as they are, without the image offset.
            float z0 = 0.1f;
            PointF pt00 = projection(x0, y0, z0);
            PointF pt10 = projection(x1, y0, z0);
            PointF pt11 = projection(x1, y1, z0);
            PointF pt01 = projection(x0, y1, z0);
            PointF pt02 = projection(x0, y0, z0 + depth);
            PointF pt12 = projection(x1, y0, z0 + depth);
            PointF pt13 = projection(x1, y1, z0 + depth);
            PointF pt03 = projection(x0, y1, z0 + depth);

            g.DrawLine(pen, pt00, pt10);
            g.DrawLine(pen, pt10, pt11);
            g.DrawLine(pen, pt11, pt01);
            g.DrawLine(pen, pt01, pt00);

            g.DrawLine(pen, pt02, pt12);
            g.DrawLine(pen, pt12, pt13);
            g.DrawLine(pen, pt13, pt03);
            g.DrawLine(pen, pt03, pt02);

            g.DrawLine(pen, pt02, pt00);
            g.DrawLine(pen, pt12, pt10);
            g.DrawLine(pen, pt13, pt11);
            g.DrawLine(pen, pt03, pt01);
        }



        /// <summary>
        /// Get and return the calculated point according to x-coordinate 
        /// and y-coordinate of current pont by using slobe. Private Method
        /// </summary>
        /// <param name="slope">slobe</param>
        /// <param name="pt">current point</param>
        /// <param name="y">y-coordinate</param>
        /// <returns>calculated point</returns>
        PointF getPtBySlopePoint_x(float slope, PointF pt, float y)
        {
            // Solves the line through pt with the given slope for x at height y. With slope 2, pt
            // (10,10) and y = 30, x = 20/2 + 10 = 20.
            float x = ((y - pt.Y) / slope) + pt.X;
            return new PointF(x, y);
        }

        /// <summary>
        /// Get and return the calculated point according to x-coordinate 
        /// and y-coordinate of current pont by using slobe. Private Method
        /// </summary>
        /// <param name="slope">slobe</param>
        /// <param name="pt">current point</param>
        /// <param name="x">x-coordinate</param>
        /// <returns>calculated point</returns>
        PointF getPtBySlopePoint_y(float slope, PointF pt, float x)
        {
            // Solves the same line for y at position x. With slope 2, pt (10,10) and x = 15, y =
            // 5*2 + 10 = 20.
            float y = ((x - pt.X) * slope) + pt.Y;
            return new PointF(x, y);
        }
        /// <summary>
        /// Scales a height by 0.7, so 10 becomes 7. updateCalTransformMatrix places the camera eye
        /// at this scaled height.
        /// </summary>
        float fineTuneCalHeight(float heightInMeter)
        {
            return (heightInMeter / 10.0f * 7.0f);
        }
        #endregion

        #region - CalTransform -
        /// <summary>
        /// Builds mCalTransformMatrix from the calibration values and the current image size. Pan
        /// and tilt go through Math.Tan and so are in radians.
        /// </summary>
        void updateCalTransformMatrix()
        {

            int viewWidth = mInfo.mImgScnRect.Width;
            int viewHeight = mInfo.mImgScnRect.Height;
            Calibration cal = mInfo.mSiteSetting.mCalibration;

            float near = 1f;

            float cameraHeight = fineTuneCalHeight(cal.mHeight);

            // The eye stands half a unit behind the origin at the scaled height. The look-at point
            // is one unit ahead, shifted sideways by tan(pan) and downward by tan(tilt); the extra
            // 0.001 keeps the tilt away from exactly zero.
            Vector3 eye = new Vector3(0, cameraHeight, -0.5f);
            Vector3 lookAt = new Vector3((float)(near * Math.Tan(cal.mPan)),
                                        (float)(near * Math.Tan(-cal.mTilt - 0.001f) + cameraHeight),
                                        near);

            Vector3 up = new Vector3(0, 1, 0);

            Matrix viewMatrix = Matrix.LookAtLH(eye, lookAt, up);

            // The projection uses the image's aspect ratio, so the matrix must be rebuilt whenever
            // mImgScnRect changes shape; updateGui does this.
            Matrix projMatrix = Matrix.PerspectiveFovRH(cal.mFov, (float)viewWidth / (float)viewHeight, 0.01f, 1.0f);
            Matrix rotMatrix = Matrix.RotationYawPitchRoll(0, 0, cal.mRoll);



            Matrix subMatrix = viewMatrix* projMatrix;

            // With the row-vector order used by TransformCoordinate, the roll about z is applied
            // first, then the view, then the perspective projection.
            mCalTransformMatrix =  rotMatrix*subMatrix;
        }

        /// <summary>
        /// Project 3 dimention position to image position
        /// </summary>
        /// <param name="x">x coordinate(unit:m)</param>
        /// <param name="y">y coordinate(unit:m)</param>
        /// <param name="z">z coordinate(unit:m)</param>
        /// <returns>Point after projection. Here the position (x,y,z) means the cloud position</returns>
        PointF projection(float x, float y, float z)
        {
            // Builds the matrix on first use, when it is still Identity.
            if (mCalTransformMatrix == Matrix.Identity)
            {
                updateCalTransformMatrix();
            }

            int viewWidth = mInfo.mImgScnRect.Width;
            int viewHeight = mInfo.mImgScnRect.Height;

            Vector3 pos = new Vector3(x, y, z);

            Vector3 newPos = Vector3.TransformCoordinate(pos, mCalTransformMatrix);

            // Maps the transformed coordinates to image pixels, with X mirrored. For example, with
            // newPos (0.25, -0.1) and a 640x480 image, X = -160 + 320 = 160 and Y = -48 + 240 =
            // 192.
            float img_X = -newPos.X * viewWidth + viewWidth / 2.0f;
            float img_Y = newPos.Y * viewHeight + viewHeight / 2.0f;

            return new PointF(img_X, img_Y);
        }


        /// <summary>
        /// Inverse-Project image position back to 3-dimentional position
        /// </summary>
        /// <param name="x">x image coordinate</param>
        /// <param name="y">y image coordinate</param>
        /// <param name="z">depth value</param>
        /// <returns>Point after inverse-projection. Here the position (x,y,z) means the cloud position</returns>
        Vector3 invProjection(float x, float y, float z)
        {
            // Undoes the pixel mapping used by projection and then applies the inverted matrix,
            // passing z through as the depth. Pixel x = 160 in a 640-wide image maps back to 0.25.
            int viewWidth = mInfo.mImgScnRect.Width;
            int viewHeight = mInfo.mImgScnRect.Height;

            Matrix mat = mCalTransformMatrix;
            // Invert works on the local copy, so mCalTransformMatrix is left unchanged.
            mat.Invert();
            Vector3 pos = new Vector3((-x + viewWidth / 2.0f) / viewWidth, (y - viewHeight / 2.0f)/viewHeight, z);

            Vector3 newPos = Vector3.TransformCoordinate(pos, mat);

            return newPos;
        }

        #endregion


        #region - Edit Zone -
        /// <summary>
        /// Inserts a node into the selected region where the click lies nearest an edge, and
        /// selects the new node. It does nothing when no zone is selected or the selected zone is
        /// not a region.
        /// </summary>
        public void addNode(Point pos)
        {
            ZoneObj zone = mInfo.mSelectedZone;
            if (zone == null)
            {
                return;
            }
            if (zone.mType != ZoneObj.kTypeRegion)
            {
                return;
            }
            // The click arrives in panel coordinates and is converted to image-relative
            // coordinates like the stored nodes.
            pos.Offset(-mInfo.mImgScnRect.X, -mInfo.mImgScnRect.Y);
            int size = zone.mNodes.Count;
            int minDisIdx = 0;
            // The closing edge from the last node to the first is measured first, at index 0.
            // Distances are to the infinite line through each edge and are cut to whole pixels,
            // and a tie keeps the earlier edge.
            int minDis = (int)lineToPointDistance2D(zone.mNodes[size - 1], zone.mNodes[0], pos.X, pos.Y, false);
            for (int i = 1; i < size; i++)
            {

                int dis = (int)lineToPointDistance2D(zone.mNodes[i - 1], zone.mNodes[i], pos.X, pos.Y, false);
                if (dis < minDis)
                {
                    minDis = dis;
                    minDisIdx = i;
                }
            }
            NodeObj node = new NodeObj(pos.X, pos.Y);
            // Inserting at i places the node between nodes i-1 and i. Index 0 puts it at the
            // front, which is between the last node and the first.
            zone.mNodes.Insert(minDisIdx, node);
            mInfo.mSelectedNodeId = minDisIdx;
            mInfo.mSelectedLineId = -1;
        }

        /// <summary>
        /// Removes the selected node of the selected zone and clears the node selection.
        /// </summary>
        public void removeSelectedNode()
        {
            if (mInfo.mSelectedZone == null)
            {
                return;
            }
            if (mInfo.mSelectedNodeId < 0)
            {
                return;
            }
            // A zone keeps at least four nodes; removal only happens when it has five or more.
            if (mInfo.mSelectedZone.mNodes.Count <= 4)
            {
                return;
            }
            NodeObj node = mInfo.mSelectedZone.mNodes[mInfo.mSelectedNodeId];
            mInfo.mSelectedZone.mNodes.Remove(node);
            mInfo.mSelectedNodeId = -1;
        }

        #endregion

        /// <summary>
        /// Calculate and Return the distance from point to line.
        /// </summary>
        /// <param name="node0">first node</param>
        /// <param name="node1">second node</param>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <returns>the distance</returns>
        public int point2LineDistance(NodeObj node0, NodeObj node1, int x, int y)
        {
            // Computes |A·x + B·y + C| / sqrt(A² + B²) from coefficients built from the two nodes,
            // truncated to an integer.
            int A = node1.mY - node0.mY;
            int B = (node1.mX - node0.mX);
            int C = -(node1.mY - node0.mY) * node1.mX + (node1.mX - node0.mX) * node1.mY;
            return (int)(Math.Abs(A * x + B * y + C) / Math.Sqrt(A * A + B * B));
        }

        /// <summary>
        /// Calculate and return the dotProduct for 3 points. Private Method
        /// </summary>
        /// <param name="pointA">point a</param>
        /// <param name="pointB">point b</param>
        /// <param name="pointC">point c</param>
        /// <returns>the dot product</returns>
        double dotProduct(Point pointA, Point pointB, Point pointC)
        {
            // Returns AB·BC. A positive value means C lies beyond B, continuing in the direction
            // from A to B.
            double[] AB = new double[2];
            double[] BC = new double[2];
            AB[0] = pointB.X - pointA.X;
            AB[1] = pointB.Y - pointA.Y;
            BC[0] = pointC.X - pointB.X;
            BC[1] = pointC.Y - pointB.Y;
            double dot = AB[0] * BC[0] + AB[1] * BC[1];

            return dot;
        }

        /// <summary>
        /// Calculate and return the cross production for 3 points. Private Method
        /// </summary>
        /// <param name="pointA">point a</param>
        /// <param name="pointB">point b</param>
        /// <param name="pointC">point c</param>
        /// <returns>the cross product</returns>
        double crossProduct(Point pointA, Point pointB, Point pointC)
        {
            // Returns the z part of AB×AC, which is twice the signed area of triangle ABC. Its
            // sign tells which side of AB the point C lies on.
            double[] AB = new double[2];
            double[] AC = new double[2];
            AB[0] = pointB.X - pointA.X;
            AB[1] = pointB.Y - pointA.Y;
            AC[0] = pointC.X - pointA.X;
            AC[1] = pointC.Y - pointA.Y;
            double cross = AB[0] * AC[1] - AB[1] * AC[0];

            return cross;
        }


        /// <summary>
        /// Calculate and return the Eular distance for two given points
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <returns>the calculated eular distance</returns>
        public static double distance(Point pointA, Point pointB)
        {
            // Straight-line distance; (0,0) to (3,4) gives 5.
            double d1 = pointA.X - pointB.X;
            double d2 = pointA.Y - pointB.Y;
            return Math.Sqrt(d1 * d1 + d2 * d2);
        }


        /// <summary>
        /// Calculate and return the Eular distance for two given points
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <returns>the calculated eular distance</returns>
        public static double distance(PointF pointA, PointF pointB)
        {
            // Float version used for projected points, for example the width of the human figure.
            double d1 = pointA.X - pointB.X;
            double d2 = pointA.Y - pointB.Y;
            return Math.Sqrt(d1 * d1 + d2 * d2);
        }

        /// <summary>
        /// Calculate and return the distance from a point to the line from node0 to node1. Private Method
        /// </summary>
        /// <param name="node0">first node</param>
        /// <param name="node1">second node</param>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <param name="isSegment">whether to treat the line as a segment</param>
        /// <returns>the distance</returns>
        private double lineToPointDistance2D(NodeObj node0, NodeObj node1, int x, int y, bool isSegment)
        {
            // Returns the perpendicular distance from (x,y) to the line through the two nodes.
            // With isSegment, points past either end return the distance to that end instead.
            Point p0 = node0.toPoint();
            Point p1 = node1.toPoint();
            Point pp = new Point(x, y);
            // The cross product divided by the edge length gives the signed perpendicular
            // distance. For p0 (0,0), p1 (10,0) and a point at (5,3), that is 30/10 = 3.
            double dist = crossProduct(p0, p1, pp) / distance(p0, p1);
            if (isSegment)
            {
                // With isSegment, for p0 (0,0), p1 (10,0) and a point at (15,3): AB·BC = 10*5 = 50
                // > 0, so the result is the distance to p1, sqrt(25 + 9) ≈ 5.83.
                double dot1 = dotProduct(p0, p1, pp);
                if (dot1 > 0) return distance(p1, pp);
                double dot2 = dotProduct(p1, p0, pp);
                if (dot2 > 0) return distance(p0, pp);
            }
            return Math.Abs(dist);
        }


        #region api to set mMode
        /// <summary>
        /// set the mode
        /// </summary>
        /// <param name="mode"></param>
        public void setMode(int mode)
        {
            // drawOverlayAnalytic compares this value with Info.kModeCalibration to choose between
            // the grid and the zone overlays.
            mInfo.mMode = mode;
        }
        #endregion
        /// <summary>
        /// Signature for OnUserMouseDown handlers, which receive the panel's own sender and event
        /// arguments.
        /// </summary>
        public delegate void UserMouseDown(object sender, MouseEventArgs e);

        

        public delegate void UserMouseMove(object sender, MouseEventArgs e);

        

        /// <summary>
        /// Signature for OnUserMouseUp handlers; isPositionChanged is true when the release point
        /// differs from the press point.
        /// </summary>
        public delegate void UserMouseUp(object sender, MouseEventArgs e, bool isPositionChanged);
        
        /// <summary>
        /// Backing field for IsDrawOnBitmap. It starts false, so the panel paints to the screen
        /// until a caller switches it.
        /// </summary>
        private bool m_isDrawOnBitmap = false;
        private bool m_isDrawingMovable = true;
        /// <summary>
        /// Bold 10-point object label font, created in the constructor and used by drawObjs.
        /// </summary>
        Font mObjFont;
    }
}
