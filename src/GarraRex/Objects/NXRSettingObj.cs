/*
 * Holds capability flags and frame-rate limits as public fields with fixed defaults, such as 16
 * cameras and per-type limits of 25.
 */
namespace GarraRex.Objects
{
    public class NXRSettingObj
    {
        public bool IsSupportLiveStream = false;
        public bool IsSupportVideoComment = false;
        public int MaxCamera = 16;
        public int MXFrameRateLimit = 25;
        public int NXFrameRateLimit = 25;
        public int HDFrameRateRatio = 4;
        public int FullFrameRateRatio = 4;
        public int QuadFrameRateRatio = 1;

        public int TotalFrameRateLimit = 1;
    }
   
}
