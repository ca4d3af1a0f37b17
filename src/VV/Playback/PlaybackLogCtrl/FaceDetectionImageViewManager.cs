namespace VV.Playback.PlaybackLogCtrl
{
    /// <summary>
    /// How many face images the playback log's face detection views hold: the single-image grid
    /// (8 x 8 in the large layout, 4 x 16 in the small one) and one time slot of the range view.
    /// </summary>
    public static class FaceDetectionImageViewManager
    {
        public const int MAX_NUM_OF_FACE_DETECTION_IMAGES = 64;
        public const int MAX_NUM_OF_FACE_DETECTION_IMAGES_IN_RANGE_ITEM = 8;
    }
}
