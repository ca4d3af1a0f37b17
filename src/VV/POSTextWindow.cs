namespace VV
{
    /// <summary>
    /// The settings of the POS text shown over the video, as the numbers the video control and
    /// the on-screen settings form exchange for them (the POS_* slots of m_POSOSDSetting).
    /// </summary>
    public static class POSTextWindow
    {
        public enum TextColor
        {
            BLACK,
            WHITE,
            RED,
            GREEN,
            BLUE,
            YELLOW
        }

        public enum FontSize
        {
            Small,
            Medium,
            Large
        }

        /// <summary>
        /// Transparency in tens of percent; translucent is 30%.
        /// </summary>
        public enum TransparentStatus
        {
            Opaque = 0,
            Translucent = 3
        }

        /// <summary>
        /// Where the text goes: the whole picture, its left, right or top part, or the bottom,
        /// starting at the left.
        /// </summary>
        public enum ShowRegion
        {
            Whole,
            Left,
            Right,
            Top,
            BottomLeft
        }

        /// <summary>
        /// Positions in the time-out list: 10 to 50 seconds, then 1 minute at _5.
        /// </summary>
        public enum MessageTimeOut
        {
            _0,
            _1,
            _2,
            _3,
            _4,
            _5
        }

        /// <summary>
        /// Whether the text has a black background behind it.
        /// </summary>
        public enum Background
        {
            None,
            Black
        }

        public enum ShowOnSnapshot
        {
            Disable,
            Enable
        }
    }
}
