namespace VV
{
    public partial class FramePanelCtrl
    {
        /// <summary>
        /// Edges as fractions of the displayed video width and height, so they keep their meaning
        /// across window sizes and overlay resolutions.
        /// </summary>
        public struct RectangleZoomRatioF
        {
            public float LeftRatio;
            public float RightRatio;
            public float TopRatio;
            public float BottomRatio;
        }
    }
}
