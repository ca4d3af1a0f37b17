/*
 * Draws analytic-area polygons and line-crossing lines onto a caller's bitmap, scaling stored
 * coordinates by the given width and height. Each drawing method paints the enabled entries of a
 * sorted dictionary in several passes, so point markers and 1-based labels land on top of the
 * lines. Each returns the same bitmap it was given. For line-crossing lines, private helpers
 * compute the line's angle and which side is A. Translate and rotate transforms then place a green
 * A arrow and a magenta B arrow on opposite sides of the line's midpoint. Two color helpers expose
 * the normal and triggering colors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace VV
{
    class VADrawingManager
    {
        /// <summary>
        /// Read by GetToggledTriggeringColor and GetNormalColor; as public static fields, a change
        /// here applies to every instance.
        /// </summary>
        public static Color TRIGGERING_COLOR = Color.Red;
        public static Color NORMAL_COLOR = Color.Blue;

        /// <summary>
        /// Point coordinates are multiplied by w and h, so they are fractions of the image size:
        /// (0.5, 0.25) on a 640x480 bitmap lands at (320, 120).
        /// </summary>
        public Bitmap getAAreaBitmap(SortedDictionary<int, AnalyticAreaInfo> area_dict, short w, short h, float line_width, Bitmap bitmap, Font font)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Pen pen = new Pen(NORMAL_COLOR, line_width);
                // First pass: joins each point to the previous one and, at the last point, back to
                // the first, closing the polygon in the area's own color.
                foreach (int key in area_dict.Keys)
                {
                    if (area_dict[key].m_enabled)
                    {
                        pen.Color = area_dict[key].m_area_color;
                        for (int i = 0; i < area_dict[key].m_number_of_points; i++)
                        {
                            // With fewer than two points no line is drawn. With exactly two, the
                            // closing segment repeats the same line.
                            if (i >= 1)
                            {
                                g.DrawLine(pen,
                                    area_dict[key].m_pointList[i].X * w, area_dict[key].m_pointList[i].Y * h,
                                    area_dict[key].m_pointList[i - 1].X * w, area_dict[key].m_pointList[i - 1].Y * h);
                                if (i == area_dict[key].m_number_of_points - 1)
                                {
                                    g.DrawLine(pen,
                                          area_dict[key].m_pointList[i].X * w, area_dict[key].m_pointList[i].Y * h,
                                          area_dict[key].m_pointList[0].X * w, area_dict[key].m_pointList[0].Y * h);
                                }
                            }
                        }
                    }
                }

                // c is the marker diameter in pixels. c / 2 is integer division giving 2, so each
                // 5-pixel dot is offset by 2 and centered to within a pixel.
                int c = 5;

                foreach (int key in area_dict.Keys)
                {
                    if (area_dict[key].m_enabled)
                    {
                        for (int i = 0; i < area_dict[key].m_number_of_points; i++)
                        {
                            g.FillEllipse(Brushes.Yellow,
                                area_dict[key].m_pointList[i].X * w - c / 2, area_dict[key].m_pointList[i].Y * h - c / 2, c, c);
                        }
                    }
                }

                // Labels are drawn last so they sit above lines and dots; each shows the key
                // 1-based, 20 pixels above the first point.
                foreach (int key in area_dict.Keys)
                {
                    if (area_dict[key].m_enabled)
                    {
                        if (area_dict[key].m_number_of_points > 0)
                        {
                            CalroZa.EnvironmentManager.DrawOutlineText(g, (key + 1).ToString(), font,
                                   new Point((int)(area_dict[key].m_pointList[0].X * w), (int)(area_dict[key].m_pointList[0].Y * h - 20)),
                                   Brushes.White);
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Each enabled line uses its first two points. The midpoint becomes the origin for the
        /// side arrows so they stay perpendicular to the line at any angle.
        /// </summary>
        public Bitmap getLineCrossingLineBitmap(SortedDictionary<int, LineCrossingLineInfo> line_dict, short w, short h, float line_width, Bitmap bitmap, Font font)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Pen pen = new Pen(NORMAL_COLOR, line_width);
                foreach (int key in line_dict.Keys)
                {
                    pen.Color = line_dict[key].m_line_color;
                    if (line_dict[key].m_enabled)
                    {
                        // Only a positive point count is checked here, so m_pointList must hold at
                        // least two points for the index-1 read.
                        if (line_dict[key].m_total_number_of_points > 0)
                        {
                            PointF startPt = new PointF(line_dict[key].m_pointList[0].X * w, line_dict[key].m_pointList[0].Y * h);
                            PointF endPt = new PointF(line_dict[key].m_pointList[1].X * w, line_dict[key].m_pointList[1].Y * h);
                            g.DrawLine(pen, startPt, endPt);
                            // Gives +1 or -1, used below as a multiple of 90 degrees to turn the A
                            // arrow to one side of the line and the B arrow to the other.
                            int changePosOffset = getChangeSideAAndBPosOffset(startPt, endPt);
                            {
                                g.TranslateTransform((startPt.X + endPt.X) / 2, (startPt.Y + endPt.Y) / 2);
                                // After moving the origin to the midpoint and rotating by the
                                // line's angle, the x axis runs along the line, so the next
                                // 90-degree turn points the arrow across it.
                                g.RotateTransform(getAngleOfMainLine(startPt, endPt));
                                {
                                    pen.Color = Color.Green;
                                    // The A arrow gets a head unless the direction is AToB, and
                                    // the B arrow gets one unless it is BToA. So AToB heads only
                                    // the B arrow, BToA only the A arrow, and any other value
                                    // both.
                                    if (line_dict[key].m_direction != VV.LineCrossingLineInfo.Line_Crossing_Direction.AToB)
                                    {
                                        pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                                    }
                                    g.RotateTransform(changePosOffset * 90);
                                    {
                                        g.DrawLine(pen, new Point(0, 0), new Point(25, 0));
                                    }
                                    // Moves 35 pixels out along the turned arrow, past its
                                    // 25-pixel length, then undoes the turn and the line angle so
                                    // the letter is drawn upright beyond the arrow tip.
                                    g.TranslateTransform(35, 0);
                                    g.RotateTransform(changePosOffset * -90);
                                    {
                                        g.RotateTransform(-getAngleOfMainLine(startPt, endPt));
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, "A", font,
                                            new Point(0, 0),
                                            Brushes.White, Brushes.Green);
                                    }
                                    // ResetTransform clears the whole transform, so the B block
                                    // must re-apply the midpoint translation and rotation from
                                    // scratch.
                                    g.ResetTransform();
                                }
                            }
                            {
                                g.TranslateTransform((startPt.X + endPt.X) / 2, (startPt.Y + endPt.Y) / 2);
                                g.RotateTransform(getAngleOfMainLine(startPt, endPt));
                                {
                                    pen.Color = Color.Magenta;
                                    // The pen is shared, and the A block may have left an
                                    // arrowhead on it, so EndCap is cleared first.
                                    pen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                                    if (line_dict[key].m_direction != VV.LineCrossingLineInfo.Line_Crossing_Direction.BToA)
                                    {
                                        pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                                    }
                                    g.RotateTransform(changePosOffset * -90);
                                    {
                                        g.DrawLine(pen, new Point(0, 0), new Point(25, 0));
                                    }
                                    g.TranslateTransform(35, 0);
                                    g.RotateTransform(changePosOffset * 90);
                                    {
                                        g.RotateTransform(-getAngleOfMainLine(startPt, endPt));
                                        CalroZa.EnvironmentManager.DrawOutlineText(g, "B", font,
                                            new Point(0, 0),
                                            Brushes.White, Brushes.Magenta);
                                    }
                                    g.ResetTransform();
                                    // EndCap goes back to NoAnchor here as well, so the next line
                                    // starts without an arrowhead.
                                    pen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                                }
                            }
                        }
                    }
                }

                // Labels are drawn in a separate pass after all lines and arrows so no later line
                // covers them.
                foreach (int key in line_dict.Keys)
                {
                    if (line_dict[key].m_enabled)
                    {
                        if (line_dict[key].m_total_number_of_points > 0)
                        {
                            CalroZa.EnvironmentManager.DrawOutlineText(g, (key + 1).ToString(), font,
                                new Point((int)(line_dict[key].m_pointList[0].X * w), (int)(line_dict[key].m_pointList[0].Y * h - 20)),
                                Brushes.White);
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Returns false when the line runs left to right, or has equal X and a smaller start Y,
        /// which points down in image coordinates; otherwise true, including when both points
        /// coincide.
        /// </summary>
        bool isSideAIsClosewiseFromStartPoint(PointF startPt, PointF endPt)
        {
            if (startPt.X < endPt.X)
            {
                return false;
            }
            else if (startPt.X == endPt.X)
            {
                if (startPt.Y < endPt.Y)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Atan of the slope gives degrees in -90..90, so lines of opposite direction get the same
        /// angle, and a vertical line gives 90. From (0,0) to (10,10) the slope is 1, giving 45.
        /// </summary>
        float getAngleOfMainLine(PointF pt1, PointF pt2)
        {
            double slope = 0;
            float angle = 0;
            if (pt2.X - pt1.X == 0)
            {
                angle = 90;
            }
            else
            {
                slope = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);
                angle = (float)(Math.Atan(slope) * 180 / Math.PI);
            }
            return angle;
        }

        /// <summary>
        /// Since the angle ignores the line's direction, this sign flips the arrow turns for lines
        /// whose start lies right of (or below) the end, keeping A and B tied to the start point.
        /// </summary>
        int getChangeSideAAndBPosOffset(PointF startPt, PointF endPt)
        {
            if (isSideAIsClosewiseFromStartPoint(startPt, endPt))
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Alternates between the two colors: the triggering color maps to the normal color, and
        /// any other color maps to the triggering color.
        /// </summary>
        public Color GetToggledTriggeringColor(Color currentColor)
        {
            Color toggledTriggeringColor = Color.Red;
            if (currentColor == TRIGGERING_COLOR)
            {
                toggledTriggeringColor = NORMAL_COLOR;
            }
            else
            {
                toggledTriggeringColor = TRIGGERING_COLOR;
            }
            return toggledTriggeringColor;
        }
        public Color GetNormalColor()
        {
            return NORMAL_COLOR;
        }
    }
}
