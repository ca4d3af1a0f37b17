using System.Collections.Generic;
using System.Drawing;

namespace VV
{
    /// <summary>
    /// One intrusion or missing-object area of a camera, as the recorder sends it: a polygon of
    /// up to twelve points given as fractions of the picture. The setters only store values, as
    /// in LineCrossingLineInfo.
    /// </summary>
    public class AnalyticAreaInfo
    {
        public bool m_enabled;
        public byte m_cam_id;
        public byte m_area_id;
        public byte m_number_of_points;
        /// <summary>
        /// The colour the area is drawn in: the normal colour, or the triggering one while its
        /// alarm is on.
        /// </summary>
        public Color m_area_color = VADrawingManager.NORMAL_COLOR;
        public List<PointF> m_pointList = new List<PointF>();

        public void setCamId(byte camId)
        {
            m_cam_id = camId;
        }
        public void setAreaId(byte areaId)
        {
            m_area_id = areaId;
        }
        public void setNumOfPoints(byte numOfPoints)
        {
            m_number_of_points = numOfPoints;
        }
        public void setEnabled(bool enabled)
        {
            m_enabled = enabled;
        }

        public bool addPointToList(double x, double y)
        {
            m_pointList.Add(new PointF((float)x, (float)y));
            return true;
        }
    }
}
