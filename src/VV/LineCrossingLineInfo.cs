/*
 * Mutable record of one line-crossing line for a camera: ids, enabled flag, direction, color and
 * points, filled through setters and addPointToList.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VV
{
    public class LineCrossingLineInfo
    {
        //direction: 0 BOTH; 1 AtoB; 2 BtoA

        public bool m_enabled;
        public byte m_cam_id;
        public byte m_line_id;
        public byte m_total_number_of_points;
        public Line_Crossing_Direction m_direction;
        /// <summary>
        /// indicate the line color
        /// </summary>
        public Color m_line_color = Color.Blue;
        public List<PointF> m_pointList = new List<PointF>();

        public enum Line_Crossing_Direction
        {
            Bidirection = 0,
            AToB = 1,
            BToA = 2
        }
        public void setCamId(byte camId)
        {
            m_cam_id = camId;
        }
        public void setEnabled(bool enabled)
        {
            m_enabled = enabled;
        }
        public void setLineId(byte lineId)
        {
            m_line_id = lineId;
        }
        public void setTotalNumOfPoints(byte totalNumOfPoints)
        {
            m_total_number_of_points = totalNumOfPoints;
        }
        /// <summary>
        /// The byte is cast without a range check; values other than 0, 1 or 2 are stored as
        /// undeclared enum values.
        /// </summary>
        public void setDirection(byte direction)
        {
            m_direction = (Line_Crossing_Direction)direction;
        }
        /// <summary>
        /// set the line color
        /// </summary>
        /// <param name="color"></param>
        public void setLineColor(Color color)
        {
            m_line_color = color;
        }

        /// <summary>
        /// Coordinates are narrowed from double to float. The point count field is set separately
        /// and is not changed here.
        /// </summary>
        public bool addPointToList(double x, double y)
        {
            m_pointList.Add(new PointF((float)x, (float)y));
            return true;
        }
    }
}
