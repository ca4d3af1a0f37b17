using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// Contains available resolution - width and height
    /// </summary>
    [Serializable]
    public struct VideoResolution
    {
        /// <summary>
        /// Height
        /// </summary>
        private int m_height;

        /// <summary>
        /// Width
        /// </summary>
        private int m_width;

        /// <summary>
        /// Gets or Sets Height
        /// </summary>
        public int Height
        {
            // No range check: zero or negative sizes are stored as they are.
            get { return m_height; }
            set { m_height = value; }
        }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        /// <summary>
        /// Constructor - Initialazing elements
        /// </summary>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        public VideoResolution(int width, int height)
        {
            m_width = width;
            m_height = height;
        }
    }
}
