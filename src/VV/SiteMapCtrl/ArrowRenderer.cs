using System;
using System.Drawing;

namespace VV.SiteMapCtrl
{
    /// <summary>
    /// Draws an arrow line of a site map: the shaft from the start point to the end point, and a
    /// head at the end point whose two sides are width long and open by theta between them.
    /// </summary>
    public class ArrowRenderer
    {
        private float m_width;
        private float m_theta;
        private bool m_fillArrowHead;

        public ArrowRenderer(float width, float theta, bool fillArrowHead)
        {
            m_width = width;
            m_theta = theta;
            m_fillArrowHead = fillArrowHead;
        }

        public void SetThetaInDegrees(float degrees)
        {
            m_theta = (float)(degrees * Math.PI / 180.0);
        }

        public void DrawArrow(Graphics graphics, Pen pen, Brush brush, float x1, float y1, float x2, float y2)
        {
            graphics.DrawLine(pen, x1, y1, x2, y2);

            double direction = Math.Atan2(y2 - y1, x2 - x1);
            double half = m_theta / 2.0;
            PointF[] head = new PointF[]
            {
                new PointF(x2, y2),
                new PointF((float)(x2 - m_width * Math.Cos(direction - half)), (float)(y2 - m_width * Math.Sin(direction - half))),
                new PointF((float)(x2 - m_width * Math.Cos(direction + half)), (float)(y2 - m_width * Math.Sin(direction + half)))
            };
            if (m_fillArrowHead)
            {
                graphics.FillPolygon(brush, head);
            }
            else
            {
                graphics.DrawPolygon(pen, head);
            }
        }
    }
}
