/*
 * Holds the shared Info object for the editor and provides static integer-point geometry helpers.
 * The helpers cover midpoints, angles wrapped into [0, 2π), moving a node along a heading, hit
 * boxes around nodes, bounding-box containment, projection onto a line and distances. The mouse
 * handler uses the hit boxes, projection, midpoint and distance helpers for zone hit testing and
 * counting calibration.
 */
using System;
using System.Drawing;
using com.garrarex.AnalyticMod;


namespace RenroVex
{
    public class Context
    {
        public Info mInfo = new Info();

        public void init()
        {
            mInfo.init();

        }
        /// <summary>
        /// Packs the channels as 0xRRGGBB and drops alpha; for example R=255, G=0, B=1 gives
        /// 16711680 + 1 = 16711681.
        /// </summary>
        public static int color2Int(Color color)
        {
            int rc = color.R << 16 | color.G << 8 | color.B;
            return rc;
        }
        public static NodeObj midNodeBetweenTwo(NodeObj node0, NodeObj node1)
        {
            NodeObj rc = new NodeObj();
            // Integer division truncates, so the midpoint of x=3 and x=6 is 4.
            rc.mX = (node0.mX + node1.mX) / 2;
            rc.mY = (node0.mY + node1.mY) / 2;
            return rc;
        }
        public static float normalizeAngle(float angle)
        {
            float kCircle = (float)(Math.PI * 2);
            // Adds or subtracts one full turn until the angle lies in [0, 2π); for example -π/2
            // becomes 3π/2.
            while (angle < 0 || angle >= kCircle)
            {
                if (angle < 0)
                {
                    angle += kCircle;
                }
                else
                {
                    angle -= kCircle;
                }
            }
            return angle;
        }
        public static float calcAngleBetweenNode(NodeObj node0, NodeObj node1)
        {
            float deltX = node1.mX - node0.mX;
            float deltY = node1.mY - node0.mY;
            // Atan2 returns a value in (-π, π], which normalizeAngle maps into [0, 2π).
            float angle = (float)Math.Atan2(deltY, deltX);
            return normalizeAngle(angle);
        }
          
        public static void moveNode(NodeObj oriNode, ref NodeObj  resNode, float distance, float angle)
        {
            // The int casts truncate each offset toward zero, so the result can fall up to one
            // pixel short on each axis.
            resNode.mX = oriNode.mX + (int)(distance * Math.Cos(angle));
            resNode.mY = oriNode.mY + (int)(distance * Math.Sin(angle));
        }
        public static Rectangle node2Rect(NodeObj node, int halfW)
        {
            // Builds a square of side 2*halfW centred on the node; Rectangle.Contains includes its
            // left and top edges but not its right and bottom ones.
            Point pt = new Point(node.mX - halfW, node.mY - halfW);
            Size size = new Size(halfW * 2, halfW * 2);
            return new Rectangle(pt, size);
        }
        public static bool isBetweenNode(NodeObj node0, NodeObj node1, NodeObj testNode)
        {
            // Tests the inclusive bounding box of the two nodes, so the point does not have to lie
            // on the segment joining them.
            return isBetweenInt(node0.mX, node1.mX, testNode.mX)
                && isBetweenInt(node0.mY, node1.mY, testNode.mY);
        }
        private static bool isBetweenInt(int i0, int i1, int testi)
        {
            int min;
            int max;
            if (i0 > i1)
            {
                min = i1;
                max = i0;
            }
            else
            {
                max = i1;
                min = i0;
            }
            if (testi < min || testi > max)
            {
                return false;
            }
            return true;
        }
        public static NodeObj getClosestPoint(NodeObj linePt0, NodeObj linePt1, Point pt)
        {
            // Projects pt onto the infinite line through both nodes; t is not clamped. For
            // example, line (0,0)-(10,0) and pt (4,7) give atb=40, squareDist=100, t=0.4 and the
            // result (4,0).
            Point apt = new Point(pt.X - linePt0.mX, pt.Y - linePt0.mY);
            Point ab = new Point(linePt1.mX - linePt0.mX, linePt1.mY - linePt0.mY);
            int squareDist = ab.X * ab.X + ab.Y * ab.Y;
            int atb = apt.X * ab.X + apt.Y * ab.Y;
            float t = (float)atb / (float)squareDist;
            NodeObj node = new NodeObj((int)(linePt0.mX + ab.X * t), (int)(linePt0.mY + ab.Y * t));
            return node;
        }    
        public static double distanceBetweenNodes(NodeObj node0, NodeObj node1)
        {
            double deltaX = node0.mX - node1.mX;
            double deltaY = node0.mY - node1.mY;
            return (double)Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
        }
    }
}
