    /*
     * Handles pressing and dragging the mouse on the site map picture box to place, select and
     * move map objects. The two handlers share form state: m_editMode, m_componentType, m_isNew,
     * the m_current* object of each type, the m_rectangle selection frame and the m_adjustPoint
     * and m_objectSize values. MouseDown sets m_isMouseDown, draws a dashed frame around the
     * object being edited and moves its top-left corner to the click point. MouseMove does nothing
     * until m_isMouseDown is set. It then moves the same object with the cursor, keeping it inside
     * the picture box. A right click sets m_isRightClick, which both handlers check first, and
     * opens the context menu.
     */
    namespace VV.SiteMapCtrl
    {
        public partial class SiteMapEditor : System.Windows.Forms.Form
        {
            /// <summary>
            /// Drags the current object while the button is held. It returns early after a right
            /// click or in Delete mode. The new top-left corner is the cursor minus m_adjustPoint,
            /// and it is accepted only if an m_objectSize box at that point lies inside the picture
            /// box and below the m_nameSpace band. A move that fails this check is dropped, so the
            /// object stays at the last accepted position.
            /// </summary>
            private void siteMapPictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                try
                {
                    // MouseDown sets this flag. Without it, plain hovering over the map would move
                    // the current object.
                    if (m_isMouseDown == true)
                    {
                        // A right click has opened the context menu, so the press that follows it
                        // must not drag anything.
                        if (m_isRightClick == true)
                            return;
                        // Delete mode selects objects but never moves them.
                        if (m_editMode == EditMode.Delete)
                            return;
                        // While adding, the size and offset are reset on every move. Lines,
                        // rectangles and text use a zero size, so only the cursor point itself is
                        // bounds-checked. Icon objects are checked as 32x32 boxes. A zero offset
                        // makes the icon's top-left corner follow the cursor exactly.
                        if (m_editMode == EditMode.Add)
                        {
                            if (m_componentType == ObjectIndex.LINE || m_componentType == ObjectIndex.RECT || m_componentType == ObjectIndex.TEXT)
                            {
                                m_objectSize = new System.Drawing.Point(0, 0);
                                m_adjustPoint = new System.Drawing.Point(0, 0);
                            }
                            else
                            {
                                m_objectSize = new System.Drawing.Point(32, 32);
                                m_adjustPoint = new System.Drawing.Point(0, 0);
                            }
                        }

                        // Example: cursor (100,80) with m_adjustPoint (10,5) gives a top-left of
                        // (90,75).
                        System.Drawing.Point rectLocation = new System.Drawing.Point(e.X - m_adjustPoint.X, e.Y - m_adjustPoint.Y);
                        // Example: with a 640x480 picture box, a 32x32 object and m_nameSpace 20,
                        // X is accepted from 0 to 608 and Y from 20 to 448.
                        if (rectLocation.X >= 0 && rectLocation.Y >= m_nameSpace && rectLocation.X <= siteMapPictureBox.Width - m_objectSize.X && rectLocation.Y <= siteMapPictureBox.Height - m_objectSize.Y)
                        {
                            // Only the current object for the active component type is written.
                            // Each icon case assigns the same top-left computed above.
                            switch (m_componentType)
                            {
                                case ObjectIndex.CAMERA:
                                    {
                                        m_currentCameraObj.locationX = e.X - m_adjustPoint.X;
                                        m_currentCameraObj.locationY = e.Y - m_adjustPoint.Y;
                                        break;
                                    }
                                case ObjectIndex.SENSOR:
                                    {
                                        m_currentSensorObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentSensorObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                                case ObjectIndex.SWITCH:
                                    {
                                        m_currentSwitchObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentSwitchObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                                case ObjectIndex.PRESET_POINT:
                                    {
                                        m_currentPresetP.location = new System.Drawing.Point(e.X - m_adjustPoint.X, e.Y - m_adjustPoint.Y);
                                        break;
                                    }
                                // An unselected line is being drawn, so its endpoint follows the
                                // raw cursor without the offset. A selected line only records the
                                // cursor in m_MouseEndPoint, which pairs with m_MouseIniPoion, set
                                // on mouse down, as the drag's start and end.
                                case ObjectIndex.LINE:
                                    {
                                        if (m_currentLine.isSelected == false)
                                        {
                                            m_currentLine.endpoint = new System.Drawing.Point(e.X, e.Y);
                                        }
                                        else
                                        {
                                            m_MouseEndPoint = new System.Drawing.Point(e.X, e.Y);
                                            siteMapPictureBox.Refresh();
                                        }
                                        break;
                                    }
                                // Same split as for lines: a selected rectangle only records the
                                // cursor, and a new rectangle stretches its endpoint to the
                                // cursor.
                                case ObjectIndex.RECT:
                                    {
                                        if (m_currentRect.isSelected == true)
                                        {
                                            m_MouseEndPoint = new System.Drawing.Point(e.X, e.Y);
                                        }
                                        else
                                        {
                                            m_currentRect.endpoint = new System.Drawing.Point(e.X, e.Y);
                                        }
                                        break;
                                    }
                                case ObjectIndex.TEXT:
                                    {
                                        m_currentText.Location = new System.Drawing.Point(e.X - m_adjustPoint.X, e.Y - m_adjustPoint.Y);
                                        break;
                                    }
                                // PA and SPEAKER objects are both held in m_currentAudioObj.
                                case ObjectIndex.PA:
                                case ObjectIndex.SPEAKER:
                                    {
                                        m_currentAudioObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentAudioObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }

                                case ObjectIndex.GO_TO:
                                    {
                                        m_currentGoToObj.locationX = e.X - m_adjustPoint.X;
                                        m_currentGoToObj.locationY = e.Y - m_adjustPoint.Y;
                                        break;
                                    }
                                case ObjectIndex.GLOBAL_SENSOR:
                                    {
                                        m_currentGlobalS.locationX = e.X - m_adjustPoint.X;
                                        m_currentGlobalS.locationY = e.Y - m_adjustPoint.Y;
                                        break;
                                    }
                                case ObjectIndex.GLOBAL_INDICATOR:
                                    {
                                        m_currentGlobalIndicatorObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentGlobalIndicatorObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                                case ObjectIndex.TRANSMITTER:
                                    {
                                        m_currentTransmitterObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentTransmitterObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                                case ObjectIndex.MOTION:
                                    {
                                        m_currentMotionObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentMotionObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                                // The video view moves with the cursor only in Add mode. In other
                                // modes it keeps the position that MouseDown gave it.
                                case ObjectIndex.VIDEO_VIEW:
                                    {
                                        if (m_editMode == EditMode.Add)
                                        {
                                            m_currentXMLVideoViewObj.location.X = e.X - m_adjustPoint.X;
                                            m_currentXMLVideoViewObj.location.Y = e.Y - m_adjustPoint.Y;
                                        }
                                        break;
                                    }
                                case ObjectIndex.CUSTOM_IMAGE:
                                    {
                                        m_currentCustomImageObj.locationY = e.Y - m_adjustPoint.Y;
                                        m_currentCustomImageObj.locationX = e.X - m_adjustPoint.X;
                                        break;
                                    }
                            }
                            // The selection frame keeps its size and takes the same top-left
                            // corner as the object, so the repaint shows the frame following the
                            // drag.
                            m_rectangle.Location = new System.Drawing.Point(e.X - m_adjustPoint.X, e.Y - m_adjustPoint.Y);
                            siteMapPictureBox.Refresh();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // The exception is logged and swallowed, and the drag flags are left as they
                    // were.
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }
            }

            /// <summary>
            /// Starts a press on the map. A second press while one is active, or a press after a
            /// right click, is ignored. When no new object is being placed, the click is first
            /// hit-tested with GetSelectObject. A right button then opens the context menu instead
            /// of starting a drag. Otherwise m_isMouseDown is set, and the current object of the
            /// active type is framed (outside Add mode) and moved to the click point (outside
            /// Delete mode).
            /// </summary>
            private void siteMapPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                try
                {
                    if (m_isRightClick == true || m_isMouseDown == true)
                        return;

                    // This dashed black pen draws every selection frame in this handler. It is
                    // disposed at the end of the try block.
                    System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    bool isSelect = false;
                    // m_isNew false means no new object is being placed, so the click selects an
                    // existing object under the cursor.
                    if (m_isNew == false)
                    {
                        isSelect = GetSelectObject(e);
                        if (isSelect == true)
                            m_graphics.DrawRectangle(pen, m_rectangle);
                        // m_isRightClick now blocks both mouse handlers. The press does not set
                        // m_isMouseDown.
                        if (e.Button == System.Windows.Forms.MouseButtons.Right)
                        {
                            m_isRightClick = true;
                            ShowRightClickMenu(this, m_componentType);
                            // A right click in Delete mode drops back to Edit mode. The toolbar
                            // buttons and the cursor are updated to match.
                            if (m_editMode == EditMode.Delete)
                            {
                                m_editMode = EditMode.Edit;
                                this.editModeToolStripButton.Checked = true;
                                this.deleteModeToolStripButton.Checked = false;
                                this.siteMapPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
                            }
                            return;
                        }
                    }
                    // A right click with m_isNew false has already returned above, so this branch
                    // runs only while a new object is being placed. It cancels placement: Edit
                    // mode is set, m_isNew is cleared, the type toolbar is emptied and the cursor
                    // is reset after the menu is shown.
                    if (m_editMode == EditMode.Add && e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        bool bselect_objt = GetSelectObject(e);
                        if (bselect_objt == true)
                            m_graphics.DrawRectangle(pen, m_rectangle);

                        m_isRightClick = true;
                        ShowRightClickMenu(this, m_componentType);

                        m_editMode = EditMode.Edit;
                        this.editModeToolStripButton.Checked = true;
                        m_isNew = false;
                        UncheckAll();

                        toolStrip_type1.Items.Clear();
                        this.siteMapPictureBox.Cursor = System.Windows.Forms.Cursors.Default;

                        return;
                    }

                    // This is set before the per-type work so that MouseMove starts tracking. The
                    // custom image case clears it again when no image is available.
                    m_isMouseDown = true;
                    switch (m_componentType)
                    {
                        case (ObjectIndex.CAMERA):
                            {
                                // All icon cases follow one pattern. Outside Add mode, a
                                // size-by-size frame is drawn at the object's old corner. Outside
                                // Delete mode, the object's top-left corner jumps to the click
                                // point. In Edit mode both happen; in Delete mode the object is
                                // only framed.
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentCameraObj.locationX, m_currentCameraObj.locationY, m_currentCameraObj.size, m_currentCameraObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentCameraObj.locationX = e.X;
                                    m_currentCameraObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.SENSOR:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentSensorObj.locationX, m_currentSensorObj.locationY, m_currentSensorObj.size, m_currentSensorObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentSensorObj.locationX = e.X;
                                    m_currentSensorObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.SWITCH:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentSwitchObj.locationX, m_currentSwitchObj.locationY, m_currentSwitchObj.size, m_currentSwitchObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentSwitchObj.locationX = e.X;
                                    m_currentSwitchObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.LINE:
                            {
                                // A new line starts at the click point, and MouseMove then
                                // stretches its endpoint.
                                if (m_isNew)
                                {
                                    m_currentLine.startPoint = new System.Drawing.Point(e.X, e.Y);
                                }
                                else// select 	
                                {
                                    // A selected line is removed from m_lineObj and redrawn on a
                                    // fresh Graphics from the picture box with its own color and
                                    // width. It is then framed by the bounding box of its two
                                    // points. m_MouseIniPoion records where the drag began.
                                    if (m_currentLine.isSelected == true)
                                    {
                                        m_lineObj.Remove(m_currentLine);
                                        System.Drawing.Graphics gd;
                                        gd = siteMapPictureBox.CreateGraphics();
                                        int sizeWidth, sizeHeigh;
                                        // P is the bounding box's top-left corner. Example: start
                                        // (50,120) and end (200,40) give P (50,40), width 150 and
                                        // height 80.
                                        System.Drawing.Point P = new System.Drawing.Point(System.Math.Min(m_currentLine.endpoint.X, m_currentLine.startPoint.X), System.Math.Min(m_currentLine.startPoint.Y, m_currentLine.endpoint.Y));
                                        sizeWidth = System.Math.Abs(m_currentLine.startPoint.X - m_currentLine.endpoint.X);
                                        sizeHeigh = System.Math.Abs(m_currentLine.startPoint.Y - m_currentLine.endpoint.Y);
                                        System.Drawing.Pen p = new System.Drawing.Pen(ChangeColorIndexToColor(m_currentLine.color), m_currentLine.Width);
                                        // Styles 2 and 3 are dashed. The next switch draws an
                                        // arrowhead for styles 1 and 3 and a plain line for 0 and
                                        // 2, so style 3 is a dashed arrow.
                                        switch (m_currentLine.style)
                                        {
                                            case 2:
                                            case 3:
                                                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                break;
                                            case 0:
                                            case 1:
                                            default:
                                                break;
                                        }
                                        switch (m_currentLine.style)
                                        {
                                            case 1:
                                            case 3:
                                                // The arrow's fill brush takes the line's color from
                                                // p and is disposed right after drawing.
                                                System.Drawing.Brush DrawBrush = new System.Drawing.SolidBrush(p.Color);
                                                ArrowRenderer ar = new ArrowRenderer(8 + m_currentLine.Width, 0.5235988f, true);
                                                ar.SetThetaInDegrees(50);
                                                ar.DrawArrow(gd, p, DrawBrush, m_currentLine.startPoint.X, m_currentLine.startPoint.Y, m_currentLine.endpoint.X, m_currentLine.endpoint.Y);
                                                DrawBrush.Dispose();
                                                break;
                                            case 0:
                                            case 2:
                                                // The plain-line styles are drawn here with the
                                                // dashed black pen created at the top of the
                                                // handler, not with p.
                                                gd.DrawLine(pen, m_currentLine.startPoint, m_currentLine.endpoint);
                                                break;
                                        }
                                        m_rectangle = new System.Drawing.Rectangle(P.X, P.Y, sizeWidth, sizeHeigh);
                                        gd.DrawRectangle(pen, m_rectangle);
                                        m_MouseIniPoion = new System.Drawing.Point(e.X, e.Y);
                                    }
                                }

                                break;
                            }
                        case ObjectIndex.RECT:
                            {
                                // A new rectangle starts with its endpoint 10 pixels right of and
                                // below the click, so it is visible before any drag. Example: a
                                // click at (30,40) gives an endpoint of (40,50).
                                if (m_isNew)
                                {
                                    m_currentRect.startPoint = new System.Drawing.Point(e.X, e.Y);
                                    m_currentRect.endpoint = new System.Drawing.Point(e.X + 10, e.Y + 10);
                                }
                                else// select 	
                                {
                                    if (m_currentRect.isSelected == true)
                                    {
                                        // The frame is pushed out by 3 pixels plus the border
                                        // width on each side. Example: start (100,100), end
                                        // (200,150) and Width 2 give offset 5 and a frame of
                                        // (95,95,110,60).
                                        int offset = 3 + m_currentRect.Width;
                                        m_rectangle = new System.Drawing.Rectangle(m_currentRect.startPoint.X - offset, m_currentRect.startPoint.Y - offset,
                                                   m_currentRect.endpoint.X - m_currentRect.startPoint.X + 2 * offset,
                                                   m_currentRect.endpoint.Y - m_currentRect.startPoint.Y + 2 * offset);
                                        m_graphics.DrawRectangle(pen, m_rectangle);
                                        m_MouseIniPoion = new System.Drawing.Point(e.X, e.Y);
                                    }
                                }
                                break;
                            }
                        case ObjectIndex.TEXT:
                            {
                                // A text frame's size is the measured string size, truncated to
                                // whole pixels. It is drawn only for existing text, and the text's
                                // location still moves to the click outside Delete mode.
                                if (!m_isNew)
                                {
                                    System.Drawing.SizeF stringSize = m_graphics.MeasureString(m_currentText.Text, m_currentText.Font);
                                    m_rectangle = new System.Drawing.Rectangle(m_currentText.Location.X, m_currentText.Location.Y, (int)stringSize.Width, (int)stringSize.Height);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentText.Location = new System.Drawing.Point(e.X, e.Y);
                                }
                                break;
                            }
                        // PA and SPEAKER share m_currentAudioObj, so one case handles both.
                        case ObjectIndex.PA:
                        case ObjectIndex.SPEAKER:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentAudioObj.locationX, m_currentAudioObj.locationY, m_currentAudioObj.size, m_currentAudioObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentAudioObj.locationX = e.X;
                                    m_currentAudioObj.locationY = e.Y;
                                }
                                break;
                            }
                        
                        case ObjectIndex.GLOBAL_SENSOR:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentGlobalS.locationX, m_currentGlobalS.locationY, m_currentGlobalS.size, m_currentGlobalS.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentGlobalS.locationX = e.X;
                                    m_currentGlobalS.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.GO_TO:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentGoToObj.locationX, m_currentGoToObj.locationY, m_currentGoToObj.size, m_currentGoToObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentGoToObj.locationX = e.X;
                                    m_currentGoToObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.PRESET_POINT:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentPresetP.location.X, m_currentPresetP.location.Y, m_currentPresetP.size, m_currentPresetP.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentPresetP.location = new System.Drawing.Point(e.X, e.Y);
                                }
                                break;
                            }
                        case ObjectIndex.GLOBAL_INDICATOR:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentGlobalIndicatorObj.locationX, m_currentGlobalIndicatorObj.locationY, m_currentGlobalIndicatorObj.size, m_currentGlobalIndicatorObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentGlobalIndicatorObj.locationX = e.X;
                                    m_currentGlobalIndicatorObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.TRANSMITTER:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentTransmitterObj.locationX, m_currentTransmitterObj.locationY, m_currentTransmitterObj.size, m_currentTransmitterObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentTransmitterObj.locationX = e.X;
                                    m_currentTransmitterObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.MOTION:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentMotionObj.locationX, m_currentMotionObj.locationY, m_currentMotionObj.size, m_currentMotionObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    m_currentMotionObj.locationX = e.X;
                                    m_currentMotionObj.locationY = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.VIDEO_VIEW:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    m_rectangle = new System.Drawing.Rectangle(m_currentXMLVideoViewObj.location.X, m_currentXMLVideoViewObj.location.Y, m_currentXMLVideoViewObj.size, m_currentXMLVideoViewObj.size);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                // Unlike the other icons, the video view is not moved on press in
                                // Add mode. MouseMove moves it only in Add mode, so it is placed
                                // by dragging.
                                if (m_editMode != EditMode.Delete && m_editMode != EditMode.Add)
                                {
                                    m_currentXMLVideoViewObj.location.X = e.X;
                                    m_currentXMLVideoViewObj.location.Y = e.Y;
                                }
                                break;
                            }
                        case ObjectIndex.CUSTOM_IMAGE:
                            {
                                if (m_editMode != EditMode.Add)
                                {
                                    // The frame's size comes from the width and height of the
                                    // image entry that the object's imageID selects in
                                    // m_customImageList, not from a size field.
                                    m_rectangle = new System.Drawing.Rectangle(m_currentCustomImageObj.locationX, m_currentCustomImageObj.locationY, m_customImageList[m_currentCustomImageObj.imageID].Width, m_customImageList[m_currentCustomImageObj.imageID].Height);
                                    m_graphics.DrawRectangle(pen, m_rectangle);
                                }
                                if (m_editMode != EditMode.Delete)
                                {
                                    // With no image loaded at that index, the user is told to
                                    // select or import one. m_isMouseDown is cleared so that
                                    // MouseMove does not drag an empty object.
                                    if (m_customImageList[m_currentCustomImageObj.imageID] != null)
                                    {
                                        m_currentCustomImageObj.locationX = e.X;
                                        m_currentCustomImageObj.locationY = e.Y;
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select or import an image from the Imported image list to add to the map."), LangTranslationLib.LangTranslator.Translate("Information"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        m_isMouseDown = false;
                                    }
                                }
                                break;
                            }
                    }
                    // Disposed only on this path; an exception skips straight to the catch.
                    pen.Dispose();
                }
                catch (System.Exception ex)
                {
                    // If the exception is thrown after m_isMouseDown was set, the flag stays set,
                    // and MouseMove keeps tracking.
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }
            }
        }
    }
