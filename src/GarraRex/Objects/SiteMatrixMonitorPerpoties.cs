/*
 * Keeps one monitor's on-screen size and position, starting at 1024 by 768 at point (0, 0); Clone
 * copies the four numbers into a new instance and Equals compares the same four.
 */
using static GarraRex.CmsMsg;
using IC.ModelSync;
using System;
using System.Drawing;

namespace GarraRex.Objects
{
    public class SiteMatrixMonitorPerpoties : ICloneable, IEquatable<SiteMatrixMonitorPerpoties>
    {
        /// <summary>
        /// These defaults are read on each construction, so changing them affects only instances
        /// created afterwards.
        /// </summary>
        public static int DEFAULT_WIDTH = 1024;
        public static int DEFAULT_HEIGHT = 768;
        public static int DEFAULT_POS = 0;
        
        /// <summary>
        /// Size and Point are structs held as fields, so Clone here and TableSiteMatrix can assign
        /// Width, Height, X or Y in place; if these were properties, those assignments would not
        /// compile.
        /// </summary>
        public Size Size;
        public Point Position;

        public SiteMatrixMonitorPerpoties()
        {
            Size = new Size(DEFAULT_WIDTH, DEFAULT_HEIGHT);
            Position = new Point(DEFAULT_POS, DEFAULT_POS);
        }

        public object Clone()
        {
            SiteMatrixMonitorPerpoties cln = new SiteMatrixMonitorPerpoties();
            cln.Size.Width = this.Size.Width;
            cln.Size.Height = this.Size.Height;
            cln.Position.X = this.Position.X;
            cln.Position.Y = this.Position.Y;

            return cln;
        }

        public bool Equals(SiteMatrixMonitorPerpoties other)
        {
            if (other.Size.Width == this.Size.Width &&
                other.Size.Height == this.Size.Height &&
                other.Position.X == this.Position.X &&
                other.Position.Y == this.Position.Y)
            {
                return true;
            }

            return false;
        }
    }
}
