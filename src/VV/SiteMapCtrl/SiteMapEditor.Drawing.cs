/*
 * Paints the site map editor canvas: the paint handler first draws a live preview of whichever
 * component is being dragged or placed, then hands the same Graphics to ReDraw, which paints every
 * stored component list in a fixed order so later lists land on top of earlier ones. The preview
 * step also sets m_rectangle, the dashed bounding box for the current component; ReDraw reads that
 * field again to outline the selection, so the box persists between paints until a new preview
 * replaces it. DrawArrowLine is shared by both paths to render stored and newly drawn lines. Any
 * exception stops the rest of that paint and is logged rather than rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using LanreTia;
namespace VV.SiteMapCtrl
{
    public partial class SiteMapEditor : Form
    {
        /// <summary>
        /// Runs on every repaint of the picture box. Because ReDraw is called inside the same try
        /// block after the preview, an exception thrown while drawing the preview also skips all
        /// stored components for that paint.
        /// </summary>
        private void siteMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // HighQuality smoothing is set before any drawing so every line, rectangle and
                // arrow in both the preview and ReDraw is antialiased.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                Graphics graph = e.Graphics;
                // p is a plain black pen that the LINE and RECT cases replace with a pen built
                // from the component's colour index and width; pgray is the dashed black pen used
                // for every preview bounding box.
                Pen p = new Pen(System.Drawing.Color.Black);
                Pen pgray = new Pen(System.Drawing.Color.Black);
                pgray.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // The preview is drawn only while the mouse button is held and the editor is not
                // deleting, so releasing the mouse leaves only the stored components and the last
                // m_rectangle outline.
                if (m_isMouseDown && (m_editMode != EditMode.Delete))
                {
                    // Each case draws the dragged object at its current location and records its
                    // bounds in m_rectangle, which ReDraw later outlines as the selection.
                    switch (m_componentType)
                    {
                        case ObjectIndex.CUSTOM_IMAGE:
                            // A custom image slot can be null; in that case nothing is drawn and
                            // m_rectangle keeps whatever bounds it held from an earlier paint.
                            if (m_customImageList[m_currentCustomImageObj.imageID] != null)
                            {
                                // Unlike the icon components, custom images are sized by the
                                // bitmap's own pixel width and height rather than by a size field.
                                m_rectangle = new Rectangle(m_currentCustomImageObj.locationX, m_currentCustomImageObj.locationY, m_customImageList[m_currentCustomImageObj.imageID].Width, m_customImageList[m_currentCustomImageObj.imageID].Height);
                                graph.DrawRectangle(pgray, m_rectangle);
                                graph.DrawImage(m_customImageList[m_currentCustomImageObj.imageID], m_rectangle);
                            }
                            break;
                        case ObjectIndex.CAMERA:
                            // Icon components are square: size is used for both width and height,
                            // and imageID picks the icon from the camera image list.
                            m_rectangle = new Rectangle(m_currentCameraObj.locationX, m_currentCameraObj.locationY, m_currentCameraObj.size, m_currentCameraObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_Camera.Images[m_currentCameraObj.imageID], new Rectangle(m_currentCameraObj.locationX, m_currentCameraObj.locationY, m_currentCameraObj.size, m_currentCameraObj.size));
                            break;
                        case ObjectIndex.SENSOR:
                            m_rectangle = new Rectangle(m_currentSensorObj.locationX, m_currentSensorObj.locationY, m_currentSensorObj.size, m_currentSensorObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_Sensor.Images[m_currentSensorObj.imageID], new Rectangle(m_currentSensorObj.locationX, m_currentSensorObj.locationY, m_currentSensorObj.size, m_currentSensorObj.size));
                            break;
                        case ObjectIndex.SWITCH:
                            m_rectangle = new Rectangle(m_currentSwitchObj.locationX, m_currentSwitchObj.locationY, m_currentSwitchObj.size, m_currentSwitchObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_Switch.Images[m_currentSwitchObj.imageID], new Rectangle(m_currentSwitchObj.locationX, m_currentSwitchObj.locationY, m_currentSwitchObj.size, m_currentSwitchObj.size));
                            break;
                        case ObjectIndex.LINE:
                            // A line being created is drawn at its stored points; an existing line
                            // is previewed only when selected, shifted by the mouse drag offset.
                            if (m_isNew)
                            {
                                DrawArrowLine(graph, m_currentLine);
                            }
                            else
                            {
                                if (m_currentLine.isSelected)
                                {
                                    // The drag offset is the end point minus the press point.
                                    // Example: press at (100,50), current at (130,70) gives moveX
                                    // 30, moveY 20.
                                    int moveX = m_MouseEndPoint.X - m_MouseIniPoion.X;
                                    int moveY = m_MouseEndPoint.Y - m_MouseIniPoion.Y;
                                    int minPointX = Math.Min(m_currentLine.startPoint.X, m_currentLine.endpoint.X);
                                    int minPointY = Math.Min(m_currentLine.startPoint.Y, m_currentLine.endpoint.Y);

                                    // The bounding box starts at the smaller endpoint coordinates
                                    // plus the offset. Example: line (10,10)-(40,60) dragged by
                                    // (30,20) gives a box at (40,30), 30 wide and 50 high.
                                    m_rectangle = new Rectangle(minPointX + moveX, minPointY + moveY, Math.Abs(m_currentLine.startPoint.X - m_currentLine.endpoint.X), Math.Abs(m_currentLine.startPoint.Y - m_currentLine.endpoint.Y));
                                    graph.DrawRectangle(pgray, m_rectangle);

                                    // Styles map as follows here and in DrawArrowLine: 0 solid
                                    // plain, 1 solid with arrow, 2 dashed plain, 3 dashed with
                                    // arrow; any other value leaves the pen solid and draws
                                    // nothing in the second switch.
                                    p = new Pen(ChangeColorIndexToColor(m_currentLine.color), m_currentLine.Width);
                                    switch (m_currentLine.style)
                                    {
                                        case 0:
                                            break;
                                        case 1:
                                            break;
                                        case 3:
                                        case 2:
                                            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            break;
                                    }
                                    switch (m_currentLine.style)
                                    {
                                        case 0:
                                        case 2:
                                            graph.DrawLine(p, new Point(m_currentLine.startPoint.X + moveX, m_currentLine.startPoint.Y + moveY), new Point(m_currentLine.endpoint.X + moveX, m_currentLine.endpoint.Y + moveY));
                                            break;
                                        case 1:
                                        case 3:
                                            // The arrow head size here is fixed at 8, whereas
                                            // DrawArrowLine adds the line width to it; the brush
                                            // matches the pen colour so the head is filled in the
                                            // line's colour.
                                            ArrowRenderer arrowRenderer = new ArrowRenderer(8.0f, 0.5235988f, true);
                                            arrowRenderer.SetThetaInDegrees(50.0f);
                                            Brush brush = new SolidBrush(p.Color);
                                            arrowRenderer.DrawArrow(graph, p, brush, m_currentLine.startPoint.X + moveX, m_currentLine.startPoint.Y + moveY, m_currentLine.endpoint.X + moveX, m_currentLine.endpoint.Y + moveY);
                                            brush.Dispose();
                                            break;
                                    }
                                }
                            }
                            break;
                        case ObjectIndex.RECT:
                            {
                                // The border pen comes from the rectangle's colour index and
                                // width; the fill brush defaults to translucent black (alpha 50 of
                                // 255) for any style without its own case.
                                p = new Pen(ChangeColorIndexToColor(m_currentRect.color), m_currentRect.Width);
                                SolidBrush bshBack = new SolidBrush(Color.FromArgb(50, Color.Black));
                                // A style of -1 means the area is outlined only; styles 0 to 4
                                // choose the translucent fill colour, for example style 3 gives
                                // blue and style 4 red.
                                if (m_currentRect.style != -1)
                                {
                                    switch (m_currentRect.style)
                                    {
                                        case 0:
                                            bshBack = new SolidBrush(Color.FromArgb(50, Color.Black));
                                            break;
                                        case 3:
                                            bshBack = new SolidBrush(Color.FromArgb(50, Color.Blue));
                                            break;
                                        case 1:
                                            bshBack = new SolidBrush(Color.FromArgb(50, Color.Green));
                                            break;
                                        case 4:
                                            bshBack = new SolidBrush(Color.FromArgb(50, Color.Red));
                                            break;
                                        case 2:
                                            bshBack = new SolidBrush(Color.FromArgb(50, Color.Yellow));
                                            break;
                                    }

                                }
                                // While a rectangle is being dragged out, the corners are
                                // normalised so it draws correctly in any drag direction. Example:
                                // start (200,80), end (120,150) gives X 120, Y 80, width 80,
                                // height 70.
                                if (m_isNew)
                                {
                                    Rectangle rect = new Rectangle();
                                    if (m_currentRect.startPoint.X > m_currentRect.endpoint.X)
                                    {
                                        rect.X = m_currentRect.endpoint.X;
                                    }
                                    else
                                    {
                                        rect.X = m_currentRect.startPoint.X;
                                    }
                                    if (m_currentRect.startPoint.Y > m_currentRect.endpoint.Y)
                                    {
                                        rect.Y = m_currentRect.endpoint.Y;
                                    }
                                    else
                                    {
                                        rect.Y = m_currentRect.startPoint.Y;
                                    }

                                    rect.Width = Math.Abs(m_currentRect.startPoint.X - m_currentRect.endpoint.X);
                                    rect.Height = Math.Abs(m_currentRect.startPoint.Y - m_currentRect.endpoint.Y);
                                    graph.DrawRectangle(p, rect);
                                    if (m_currentRect.style != -1)
                                    {
                                        // The fill is painted after the border, so the translucent
                                        // colour lies over the inner half of the border line.
                                        graph.FillRectangle(bshBack, rect);
                                    }
                                }
                                else
                                {
                                    if (m_currentRect.isSelected)
                                    {
                                        // An existing selected rectangle is previewed shifted by
                                        // the drag offset, the same way as a selected line.
                                        int moveX = m_MouseEndPoint.X - m_MouseIniPoion.X;
                                        int moveY = m_MouseEndPoint.Y - m_MouseIniPoion.Y;
                                        // The selection box is inflated by the border width plus 3
                                        // on every side so the outline clears the thick border.
                                        // Example: Width 2 gives moveBorder 5; start (50,40), end
                                        // (150,100) with no drag gives a box at (45,35), 110 by
                                        // 70.
                                        int moveBorder = m_currentRect.Width + 3;
                                        // Here width and height are end minus start without
                                        // normalising, so the drawn box matches the stored area
                                        // when start is the top-left corner.
                                        int width = m_currentRect.endpoint.X - m_currentRect.startPoint.X;
                                        int height = m_currentRect.endpoint.Y - m_currentRect.startPoint.Y;
                                        m_rectangle = new Rectangle(m_currentRect.startPoint.X + moveX - moveBorder, m_currentRect.startPoint.Y + moveY - moveBorder, width + moveBorder * 2, height + moveBorder * 2);

                                        graph.DrawRectangle(p, new Rectangle(m_currentRect.startPoint.X + moveX, m_currentRect.startPoint.Y + moveY, m_currentRect.endpoint.X - m_currentRect.startPoint.X, m_currentRect.endpoint.Y - m_currentRect.startPoint.Y));
                                        if (m_currentRect.style != -1)
                                        {
                                            graph.FillRectangle(bshBack, new Rectangle(m_currentRect.startPoint.X + moveX, m_currentRect.startPoint.Y + moveY, m_currentRect.endpoint.X - m_currentRect.startPoint.X, m_currentRect.endpoint.Y - m_currentRect.startPoint.Y));
                                        }

                                    }
                                }
                                break;
                            }
                        case ObjectIndex.TEXT:
                            {
                                Brush b = new SolidBrush(System.Drawing.Color.Black);
                                // The dashed box is sized from the measured text extent in the
                                // label's own font, truncated to whole pixels.
                                SizeF sizeOfBackImage = graph.MeasureString(m_currentText.Text, m_currentText.Font);
                                m_rectangle = new Rectangle(m_currentText.Location.X, m_currentText.Location.Y, (int)sizeOfBackImage.Width, (int)sizeOfBackImage.Height);
                                graph.DrawRectangle(pgray, m_rectangle);
                                // The text is drawn with the label's own foreground colour,
                                // matching how ReDraw paints stored text labels.
                                b = new SolidBrush(m_currentText.ForeColor);
                                graph.DrawString(m_currentText.Text, m_currentText.Font, b, m_currentText.Location);
                                break;
                            }
                        case ObjectIndex.PA:
                        // PA and speaker components share one audio object and one image list, so
                        // both are previewed the same way.
                        case ObjectIndex.SPEAKER:
                            m_rectangle = new Rectangle(m_currentAudioObj.locationX, m_currentAudioObj.locationY, m_currentAudioObj.size, m_currentAudioObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_Audio.Images[m_currentAudioObj.imageID], new Rectangle(m_currentAudioObj.locationX, m_currentAudioObj.locationY, m_currentAudioObj.size, m_currentAudioObj.size));
                            break;
                        case ObjectIndex.GO_TO:
                            // Go-to and global sensor icons both come from imageList_others;
                            // imageID decides which icon of that shared list is shown.
                            m_rectangle = new Rectangle(m_currentGoToObj.locationX, m_currentGoToObj.locationY, m_currentGoToObj.size, m_currentGoToObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_others.Images[m_currentGoToObj.imageID], new Rectangle(m_currentGoToObj.locationX, m_currentGoToObj.locationY, m_currentGoToObj.size, m_currentGoToObj.size));
                            break;
                        case ObjectIndex.GLOBAL_SENSOR:
                            m_rectangle = new Rectangle(m_currentGlobalS.locationX, m_currentGlobalS.locationY, m_currentGlobalS.size, m_currentGlobalS.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_others.Images[m_currentGlobalS.imageID], new Rectangle(m_currentGlobalS.locationX, m_currentGlobalS.locationY, m_currentGlobalS.size, m_currentGlobalS.size));
                            break;
                        case ObjectIndex.PRESET_POINT:
                            // Preset points and video views keep their position in a location
                            // point rather than separate X and Y fields.
                            m_rectangle = new Rectangle((m_currentPresetP.location).X, (m_currentPresetP.location).Y, m_currentPresetP.size, m_currentPresetP.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_presetP.Images[m_currentPresetP.imageID], new Rectangle((m_currentPresetP.location).X, (m_currentPresetP.location).Y, m_currentPresetP.size, m_currentPresetP.size));
                            break;
                        case ObjectIndex.TRANSMITTER:
                            // Transmitters and global indicators draw their icon straight into
                            // m_rectangle, which has the same bounds as the separate rectangles
                            // built in the other icon cases.
                            m_rectangle = new Rectangle(m_currentTransmitterObj.locationX, m_currentTransmitterObj.locationY, m_currentTransmitterObj.size, m_currentTransmitterObj.size);
                            
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_transmitterLabel.Images[m_currentTransmitterObj.imageID], m_rectangle);
                            break;
                        case ObjectIndex.GLOBAL_INDICATOR:
                            m_rectangle = new Rectangle(m_currentGlobalIndicatorObj.locationX, m_currentGlobalIndicatorObj.locationY, m_currentGlobalIndicatorObj.size, m_currentGlobalIndicatorObj.size);
                            
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_globalIndicator.Images[m_currentGlobalIndicatorObj.imageID], m_rectangle);
                            break;
                        case ObjectIndex.MOTION:
                            m_rectangle = new Rectangle(m_currentMotionObj.locationX, m_currentMotionObj.locationY, m_currentMotionObj.size, m_currentMotionObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_motion.Images[m_currentMotionObj.imageID], new Rectangle(m_currentMotionObj.locationX, m_currentMotionObj.locationY, m_currentMotionObj.size, m_currentMotionObj.size));
                            break;
                        case ObjectIndex.VIDEO_VIEW:
                            m_rectangle = new Rectangle(m_currentXMLVideoViewObj.location.X, m_currentXMLVideoViewObj.location.Y, m_currentXMLVideoViewObj.size, m_currentXMLVideoViewObj.size);
                            graph.DrawRectangle(pgray, m_rectangle);
                            graph.DrawImage(imageList_videoView.Images[m_currentXMLVideoViewObj.imageID], new Rectangle(m_currentXMLVideoViewObj.location.X, m_currentXMLVideoViewObj.location.Y, m_currentXMLVideoViewObj.size, m_currentXMLVideoViewObj.size));
                            break;
                    }
                }
                // Stored components are painted after the preview, so they appear on top of it
                // where they overlap.
                ReDraw(graph);
                p.Dispose();
                pgray.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are logged with this form as the source and the paint simply ends;
                // nothing is rethrown to the message loop.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Draws every stored component list onto the given Graphics, each icon at its location
        /// with a name label above it; callers must have set m_rectangle beforehand, because the
        /// selection outline drawn here reads that field.
        /// </summary>
        private void ReDraw(Graphics graphics)
        {
            try
            {
                // The toolbar button caption is refreshed on each paint with the translated label
                // followed by the current component count.
                componentTableToolStripButton.Text = LangTranslationLib.LangTranslator.Translate("Components Table: ") + m_componentCount.ToString();
                Font displayFont = new Font(FontFamily.GenericSerif, 10);
                Brush stringBrush = new SolidBrush(m_nameColor);
                string displayString = string.Empty;
                // Labels are drawn this many pixels above the icon's top edge; cameras use 10
                // instead.
                int refetH = 15;

                foreach (SensorObj customImageInfo in m_customImagesObj)
                {
                    // Custom images whose bitmap slot is null are skipped entirely, including
                    // their label.
                    if (m_customImageList[customImageInfo.imageID] == null)
                    {
                        continue;
                    }
                    Rectangle rectc = new Rectangle(customImageInfo.locationX, customImageInfo.locationY, m_customImageList[customImageInfo.imageID].Width, m_customImageList[customImageInfo.imageID].Height);
                    graphics.DrawImage(m_customImageList[customImageInfo.imageID], rectc);
                    displayString = customImageInfo.name;
                    graphics.DrawString(displayString, displayFont, stringBrush, customImageInfo.locationX, customImageInfo.locationY - refetH);
                }
                foreach (XMLCameraObj cameraInfo in m_cameraObj)//(camera x)
                {
                    // Only cameras with a non-negative ID are drawn; others are skipped with their
                    // labels.
                    if (cameraInfo.GetCameraID() >= 0)
                    {
                        Rectangle rectc = new Rectangle(cameraInfo.locationX, cameraInfo.locationY, cameraInfo.size, cameraInfo.size);
                        graphics.DrawImage(imageList_Camera.Images[cameraInfo.imageID], rectc);
                        displayString = cameraInfo.cameraName;
                        if (cameraInfo.showReference)
                        {
                            // When showReference is set the label becomes name(shortform-id), with
                            // the site short form trimmed of surrounding spaces.
                            displayString = displayString + "(" + cameraInfo.siteShortFont.Trim() + "-" + cameraInfo.cameraID.ToString() + ")";
                        }
                        graphics.DrawString(displayString, displayFont, stringBrush, cameraInfo.locationX, cameraInfo.locationY - 10);
                    }
                }

                // The special sensor labels are picked by casting SpecialType to an int index, so
                // this array's order must match the enum's values, and the five entries cover
                // indexes 0 to 4.
                string[] specialTypeText = { "AD", "PF", "ST", "SW", "NL" };
                foreach (SensorObj sensorInfo in m_sensorObj)
                {
                    Rectangle rects = new Rectangle(sensorInfo.locationX, sensorInfo.locationY, sensorInfo.size, sensorInfo.size);
                    graphics.DrawImage(imageList_Sensor.Images[sensorInfo.imageID], rects);
                    // Ordinary sensors show their numeric sensor ID in the reference; special
                    // sensors show the matching text from specialTypeText instead.
                    if (sensorInfo.specialType == SensorObj.SpecialType.NONE)
                    {
                        displayString = sensorInfo.name;
                        if (sensorInfo.showReference)
                        {
                            displayString = displayString + "(" + sensorInfo.siteShortFont.Trim() + "-" + sensorInfo.sensorID.ToString() + ")";
                        }
                    }
                    else
                    {
                        displayString = sensorInfo.name;
                        if (sensorInfo.showReference)
                        {
                            displayString = displayString + "(" + sensorInfo.siteShortFont.Trim() + "-" + specialTypeText[(int)sensorInfo.specialType] + ")";
                        }
                    }
                    graphics.DrawString(displayString, displayFont, stringBrush, sensorInfo.locationX, sensorInfo.locationY - refetH);
                }

                foreach (SwitchObj switchInfo in m_switchObj)//(switch x)
                {
                    if (switchInfo.GetSwitchID() >= 0)
                    {
                        Rectangle rects = new Rectangle(switchInfo.locationX, switchInfo.locationY, switchInfo.size, switchInfo.size);
                        graphics.DrawImage(imageList_Switch.Images[switchInfo.imageID], rects);
                        displayString = switchInfo.switchName;
                        if (switchInfo.showReference)
                        {
                            displayString = displayString + "(" + switchInfo.siteShortFont.Trim() + "-" + switchInfo.switchID.ToString() + ")";
                        }
                        graphics.DrawString(displayString, displayFont, stringBrush, switchInfo.locationX, switchInfo.locationY - refetH);
                    }
                }

                // Text items are stored as Label controls and drawn from their Text, Font,
                // ForeColor and Location, not shown as child controls.
                foreach (System.Windows.Forms.Label labelText in m_textObj)//(text x)
                {
                    // A new brush is created per label in that label's own foreground colour.
                    Brush b = new SolidBrush(labelText.ForeColor);
                    graphics.DrawString(labelText.Text, labelText.Font, b, labelText.Location);
                }

                foreach (AudioObj audioInfo in m_audioObj)//(audio x)
                {
                    displayString = audioInfo.name;
                    if (audioInfo.showReferece)
                    {
                        // The audio reference shows the channel number and uses the site short
                        // form without trimming.
                        displayString = displayString + "(" + audioInfo.siteShortFont + "-" + audioInfo.channel.ToString() + ")";
                    }
                    graphics.DrawImage(imageList_Audio.Images[audioInfo.imageID], new Rectangle(audioInfo.locationX, audioInfo.locationY, audioInfo.size, audioInfo.size));
                    graphics.DrawString(displayString, displayFont, stringBrush, audioInfo.locationX, audioInfo.locationY - refetH);
                }

                // m_rectObj stores shaded areas as LineObj values that use start and end points.
                // The box is drawn from the top-left corner of the two points with absolute sizes,
                // so it covers the area between them whichever corner start is.
                foreach (LineObj lineInfo in m_rectObj)//(rect x)
                {
                    // Each stored area gets its own pen from its colour index and width, released
                    // at the end of the iteration.
                    Pen p = new Pen(ChangeColorIndexToColor(lineInfo.color), lineInfo.Width);

                    graphics.DrawRectangle(p, new Rectangle(Math.Min(lineInfo.startPoint.X, lineInfo.endpoint.X), Math.Min(lineInfo.startPoint.Y, lineInfo.endpoint.Y), Math.Abs(lineInfo.endpoint.X - lineInfo.startPoint.X), Math.Abs(lineInfo.endpoint.Y - lineInfo.startPoint.Y)));
                    // Style -1 skips the fill; otherwise styles 0 to 4 choose the same translucent
                    // colours as the preview, with black kept for any other value.
                    if (lineInfo.style != -1)
                    {
                        SolidBrush bshBack = new SolidBrush(Color.FromArgb(50, Color.Black));
                        switch (lineInfo.style)
                        {
                            case 0:
                                bshBack = new SolidBrush(Color.FromArgb(50, Color.Black));
                                break;
                            case 3:
                                bshBack = new SolidBrush(Color.FromArgb(50, Color.Blue));
                                break;
                            case 1:
                                bshBack = new SolidBrush(Color.FromArgb(50, Color.Green));
                                break;
                            case 4:
                                bshBack = new SolidBrush(Color.FromArgb(50, Color.Red));
                                break;
                            case 2:
                                bshBack = new SolidBrush(Color.FromArgb(50, Color.Yellow));
                                break;
                        }
                        graphics.FillRectangle(bshBack, new Rectangle(Math.Min(lineInfo.startPoint.X, lineInfo.endpoint.X), Math.Min(lineInfo.startPoint.Y, lineInfo.endpoint.Y), Math.Abs(lineInfo.endpoint.X - lineInfo.startPoint.X), Math.Abs(lineInfo.endpoint.Y - lineInfo.startPoint.Y)));
                        bshBack.Dispose();
                    }

                    p.Dispose();
                }

                foreach (SensorObj globalSensorInfo in m_globalSensorObj)
                {
                    displayString = globalSensorInfo.name;
                    if (globalSensorInfo.showReference)
                    {
                        // Global sensors show only the site short form in their reference, with no
                        // ID.
                        displayString = displayString + "(" + globalSensorInfo.siteShortFont.Trim() + ")";
                    }
                    graphics.DrawImage(imageList_others.Images[globalSensorInfo.imageID], new Rectangle(globalSensorInfo.locationX, globalSensorInfo.locationY, globalSensorInfo.size, globalSensorInfo.size));
                    graphics.DrawString(displayString, displayFont, stringBrush, globalSensorInfo.locationX, globalSensorInfo.locationY - refetH);
                }

                foreach (GoToObj goToInfo in m_goToObj)//(go to)
                {
                    displayString = goToInfo.name;
                    if (goToInfo.showReference)
                    {
                        displayString = displayString + "(" + goToInfo.siteShortFont + ")";
                    }

                    graphics.DrawImage(imageList_others.Images[goToInfo.imageID], new Rectangle(goToInfo.locationX, goToInfo.locationY, goToInfo.size, goToInfo.size));
                    graphics.DrawString(displayString, displayFont, stringBrush, goToInfo.locationX, goToInfo.locationY - refetH);
                }

                foreach (PresetPointObj presetP in m_presetObj)//(preset ponit)
                {
                    displayString = presetP.name;
                    if (presetP.showReference)
                    {
                        // To label a preset, the camera list is searched for one with the same
                        // site and camera ID; its name, or shortform-id when the name is empty, is
                        // written into the preset's cameraName, so a later match overwrites an
                        // earlier one.
                        foreach (XMLCameraObj camer in m_cameraObj)
                        {
                            if (camer.siteID == presetP.siteID && camer.cameraID == presetP.cameraID)
                            {
                                if (camer.cameraName != "")
                                {
                                    presetP.cameraName = camer.cameraName;
                                }
                                else
                                {
                                    presetP.cameraName = camer.siteShortFont + "-" + camer.cameraID.ToString();
                                }
                            }
                        }
                        // If no camera matched, the preset keeps whatever cameraName it already
                        // held. Example: camera named Gate with preset id 4 gives name(Gate-4).
                        displayString = displayString + "(" + presetP.cameraName + "-" + presetP.id.ToString() + ")";

                    }

                    graphics.DrawImage(imageList_presetP.Images[presetP.imageID], new Rectangle(presetP.location.X, presetP.location.Y, presetP.size, presetP.size));
                    graphics.DrawString(displayString, displayFont, stringBrush, presetP.location.X, presetP.location.Y - refetH);
                }

                // Stored lines are drawn after areas and presets, so they appear on top of those
                // items.
                foreach (LineObj lineInfo in m_lineObj)
                {
                    DrawArrowLine(graphics, lineInfo);
                }
                {
                    // The dashed selection outline is drawn only when a component type is chosen
                    // and the editor is not adding, using the bounds the paint handler last stored
                    // in m_rectangle.
                    if ((m_componentType != ObjectIndex.NONE) && (m_editMode != EditMode.Add))
                    {
                        Pen p2 = new Pen(System.Drawing.Color.Black);
                        p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        graphics.DrawRectangle(p2, m_rectangle);
                        p2.Dispose();
                    }
                    // Transmitters, global indicators, motion sensors and video views are drawn
                    // after the selection outline, so they cover it where they overlap.
                    foreach (SensorObj transmitter in m_transmitterObj)//(transmitter)
                    {
                        displayString = transmitter.name;
                        if (transmitter.showReference)
                        {
                            displayString = displayString + "(" + transmitter.siteShortFont + ")";
                        }
                        graphics.DrawImage(imageList_transmitterLabel.Images[transmitter.imageID], new Rectangle(transmitter.locationX, transmitter.locationY, transmitter.size, transmitter.size));
                        graphics.DrawString(displayString, displayFont, stringBrush, transmitter.locationX, transmitter.locationY - refetH);

                    }
                    foreach (SensorObj globalIndicator in m_globalIndicatorObj)//(globalIndicator)
                    {
                        // An empty short form is replaced on the indicator object itself, so the
                        // default text persists after this paint and is shown as the reference.
                        if (globalIndicator.siteShortFont == "")
                        {
                            globalIndicator.siteShortFont = "Group Indicator";
                        }
                        displayString = globalIndicator.name;
                        if (globalIndicator.showReference)
                        {
                            displayString = displayString + "(" + globalIndicator.siteShortFont + ")";
                        }
                        graphics.DrawImage(imageList_globalIndicator.Images[globalIndicator.imageID], new Rectangle(globalIndicator.locationX, globalIndicator.locationY, globalIndicator.size, globalIndicator.size));
                        graphics.DrawString(displayString, displayFont, stringBrush, globalIndicator.locationX, globalIndicator.locationY - refetH);

                    }

                    foreach (SensorObj motion in m_motionObj)//(Motion)
                    {
                        Rectangle rectr = new Rectangle(motion.locationX, motion.locationY, motion.size, motion.size);
                        graphics.DrawImage(imageList_motion.Images[motion.imageID], rectr);
                        displayString = motion.name;
                        if (motion.showReference)
                        {
                            // Motion sensors use the same name(shortform-sensorID) reference
                            // format as ordinary sensors.
                            displayString = displayString + "(" + motion.siteShortFont.Trim() + "-" + motion.sensorID.ToString() + ")";
                        }
                        graphics.DrawString(displayString, displayFont, stringBrush, motion.locationX, motion.locationY - refetH);
                    }

                    foreach (XMLVideoViewObj videoView in m_xmlVideoViewObj)//(VideoView)
                    {
                        Rectangle rectr = new Rectangle(videoView.location.X, videoView.location.Y, videoView.size, videoView.size);
                        graphics.DrawImage(imageList_videoView.Images[videoView.imageID], rectr);
                        displayString = videoView.name;
                        if (videoView.showReference)
                        {
                            // Video views take their reference from shortForm and the view ID
                            // instead of a site short form and sensor ID.
                            displayString = displayString + "(" + videoView.shortForm.Trim() + "-" + videoView.viewID.ToString() + ")";
                        }
                        graphics.DrawString(displayString, displayFont, stringBrush, videoView.location.X, videoView.location.Y - refetH);
                    }
                    // The label brush is released after the last list that uses it.
                    stringBrush.Dispose();
                }

            }
            catch (Exception ex)
            {
                // An exception stops drawing the remaining lists for this paint and is logged with
                // this form as the source.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Draws one stored or new line with the pen built from its colour index and width; the
        /// style value chooses dashed or solid and whether an arrow head is drawn.
        /// </summary>
        private void DrawArrowLine(Graphics graphics, LineObj line)
        {
            try
            {
                Pen p = new Pen(ChangeColorIndexToColor(line.color), line.Width);
                // The brush shares the pen's colour so the arrow head is filled to match the line.
                Brush lineBrush = new SolidBrush(p.Color);
                switch (line.style)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    case 3:
                    case 2:
                        // Styles 2 and 3 are dashed; styles 0 and 1 keep the solid default.
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                }
                switch (line.style)
                {
                    case 0:
                    case 2:
                        // Plain styles draw a straight segment from start to end; style values
                        // outside 0 to 3 draw nothing.
                        graphics.DrawLine(p, line.startPoint, line.endpoint);
                        break;
                    case 1:
                    case 3:
                        // The head size grows with the line width so heads stay visible on thick
                        // lines. Example: Width 3 gives a head size of 11.
                        ArrowRenderer arrowRenderer = new ArrowRenderer(8.0f + line.Width, 0.5235988f, true);
                        arrowRenderer.SetThetaInDegrees(50.0f);
                        arrowRenderer.DrawArrow(graphics, p, lineBrush, line.startPoint.X, line.startPoint.Y, line.endpoint.X, line.endpoint.Y);
                        break;
                }

                // Pen and brush are released after each line because this method runs once per
                // stored line on every repaint.
                p.Dispose();
                lineBrush.Dispose();
            }
            catch (Exception ex)
            {
                // A failure on one line is logged and drawing continues with the caller's next
                // line, since the catch is inside this method.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

    }

}
