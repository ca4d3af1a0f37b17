/*
 * Holds one camera's login and address settings, its identity strings, and two dictionaries keyed
 * by profile index: media profiles and their video option sets. Callers fill the dictionaries
 * through the add-or-update methods, clearing them first when reloading, and then read them back
 * by index. getNearestH264ResIdx walks both dictionaries together, so every profile index it
 * visits must have an entry in each. getTargetH264ResIdx works only on the options object it is
 * given.
 */
using System;
using System.Collections.Generic;
using static CommonClass.ONVIF.OnvifInterface;

namespace CommonClass.ONVIF
{
    /// <summary>
    /// One candidate resolution, keeping its position in the option arrays so that the index
    /// survives sorting.
    /// </summary>
    public class VideoResInfo
    {
        public int mIdx;
        public int mHeight;
        public int mWidth;
        /// <summary>
        /// Width times height, compared against the pixel limit.
        /// </summary>
        public int mTotal;
    }

    public class DeviceInfo
    {     
        public String mUserName = "";
        public String mPassword = "";
        public String mIp = "";
        public int mPort = 80;
        public String mModel = "";
        public String mBrand = "";
        public String mSn = "";
        public String mFirmwareVersion = "";
        public String mHw = "";
        public int mNumOfProfile;

        private Dictionary<int, VideoProfileInfo> mMediaInfoList = new Dictionary<int, VideoProfileInfo>();
        private Dictionary<int, VideoProfileOptions> mMediaOptionList = new Dictionary<int, VideoProfileOptions>();

        public DeviceInfo()
        { }

        /// <summary>
        /// Split always yields at least one part, so input with no colon takes the second branch.
        /// "cam:8080" sets port 8080, while "cam:" and "cam" both use defaultPort. int.Parse throws
        /// on a port that is not a number.
        /// </summary>
        public void setIPPort(String ipPort, int defaultPort)
        {
            String[] strArr = ipPort.Split(':');
            if (strArr.Length >= 2)
            {
                this.mIp = strArr[0].Trim();

                if (!strArr[1].Equals(""))
                    this.mPort = int.Parse(strArr[1].Trim());
                else
                    this.mPort = defaultPort;
            }
            else if (strArr.Length > 0)
            {
                this.mIp = strArr[0].Trim();
                this.mPort = defaultPort;
            }
        }

        public void setData(String ip, String model, String brand, String sn, String fw)
        {
            this.mIp = ip;
            this.mModel = model;
            this.mBrand = brand;
            this.mSn = sn;
            this.mFirmwareVersion = fw;
        }

        /// <summary>
        /// Returns how many option entries were removed.
        /// </summary>
        public int clearVideoProfileOptionRecord()
        {
            int cnt = this.mMediaOptionList.Count;
            this.mMediaOptionList.Clear();
            return cnt;
        }

        /// <summary>
        /// Replaces any existing entry for the index, so repeated loads do not throw on duplicate
        /// keys.
        /// </summary>
        public void addOrUpdateVideoProfileOption(int profileIdx, VideoProfileOptions info)
        {
            if (this.mMediaOptionList.ContainsKey(profileIdx))
            {
                this.mMediaOptionList[profileIdx] = info;
            }
            else
            {
                this.mMediaOptionList.Add(profileIdx, info);
            }

        }

        /// <summary>
        /// On a miss, TryGetValue writes the default into the out slot, so the caller's info
        /// becomes null.
        /// </summary>
        public bool getVideoProfileOption(int profilesIdx, ref VideoProfileOptions info)
        {
            return mMediaOptionList.TryGetValue(profilesIdx, out info);
        }

        public int getVideoProfileOptionCount()
        {
            return this.mMediaOptionList.Count;
        }

        public int clearMediaProfileRecord()
        {
            int cnt = this.mMediaInfoList.Count;
            this.mMediaInfoList.Clear();
            return cnt;
        }

        public void addOrUpdateMediaProfile(int profileIdx, VideoProfileInfo info)
        {
            if (this.mMediaInfoList.ContainsKey(profileIdx))
            {
                this.mMediaInfoList[profileIdx] = info;
            }
            else
            {
                this.mMediaInfoList.Add(profileIdx, info);
            }
        }

        public bool getMediaProfile(int profilesIdx, ref VideoProfileInfo info)
        {
            return mMediaInfoList.TryGetValue(profilesIdx, out info);
        }

        public int getMediaProfileCount()
        {
            return this.mMediaInfoList.Count;
        }

        /// <summary>
        /// Scores each nonzero resolution within limitTotal by |width difference| + |height
        /// difference| from the target. For a 1280x720 target, 1920x1080 scores 1000 and 1280x960
        /// scores 240, so 1280x960 wins. Ties keep the first one found. If nothing qualifies, both
        /// outputs stay 0.
        /// </summary>
        public void getNearestH264ResIdx(int targetWidth, int targetHeight, int limitTotal, ref int targetMediaIdx, ref int targetMediaOptionIdx, int ignoredMediaIdx, int fixedMediaIdx)
        {
            targetMediaIdx = 0;
            targetMediaOptionIdx = 0;

            int tmpDif = int.MaxValue;
            int tmpRes;
            // Indexes the dictionaries by loop counter, so keys must run from 0 to Count-1, or the
            // lookup throws.
            for (int mediaIdx = 0; mediaIdx < this.mMediaInfoList.Count; mediaIdx++)
            {
                if(ignoredMediaIdx == mediaIdx)
                    continue;

                // With a fixed index, only that profile is searched, whatever its codec.
                if (fixedMediaIdx != -1)
                    if (fixedMediaIdx != mediaIdx)
                        continue;

                // Without a fixed index, only profiles whose codec value is 2 are searched.
                if (fixedMediaIdx == -1)    
                    if (this.mMediaInfoList[mediaIdx].mVideoCodec != 2)
                        continue;

                VideoProfileOptions opt = this.mMediaOptionList[mediaIdx];
                for (int optIdx = 0; optIdx < opt.mH264ResWidthArr.Length; optIdx++)
                {
                    int tmpWidth = opt.mH264ResWidthArr[optIdx];
                    // The height array is read at the same position as the width array, so it must
                    // be at least as long.
                    int tmpHeight = opt.mH264ResHeightArr[optIdx];

                    if (tmpWidth == 0 || tmpHeight == 0)
                        continue;

                    int total = tmpWidth * tmpHeight;
                    if (total > limitTotal)
                        continue;

                    tmpRes = Math.Abs(tmpWidth - targetWidth) + Math.Abs(tmpHeight - targetHeight);
                    if (tmpRes < tmpDif)
                    {
                        tmpDif = tmpRes;
                        targetMediaIdx = mediaIdx;
                        targetMediaOptionIdx = optIdx;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the original array index of the widest resolution whose width is at most
        /// targetValue and whose area is at most limitTotal, or -1. With 1920x1080, 1280x720 and
        /// 640x480, a targetValue of 1280 and a limit of 1000000, the result is the index of
        /// 1280x720.
        /// </summary>
        public int getTargetH264ResIdx(int profileIdx, int targetValue, int limitTotal, ref VideoProfileOptions option)
        {
            int targetIdx = -1;
            int resSize = option.mH264ResSize;
            if (resSize <= 0)
                return targetIdx;

            int width = 0, height = 0;
            List<VideoResInfo> tmpList = new List<VideoResInfo>();
            // Reads mH264ResSize entries rather than the array length.
            for (int idx = 0; idx < resSize; idx++)
            {
                width = option.mH264ResWidthArr[idx];
                height = option.mH264ResHeightArr[idx];
                VideoResInfo tmpInfo = new VideoResInfo();
                tmpInfo.mIdx = idx;
                tmpInfo.mWidth = width;
                tmpInfo.mHeight = height;
                tmpInfo.mTotal = width * height;
                tmpList.Add(tmpInfo);
            }

            //由大至小排
            tmpList.Sort(delegate(VideoResInfo r1, VideoResInfo r2)
            {
                if (r1.mWidth > r2.mWidth || (r1.mWidth == r2.mWidth && r1.mHeight > r2.mHeight))
                    return -1;
                else if (r1.mWidth == r2.mWidth && r1.mHeight == r2.mHeight)
                    return 0;
                else
                    return 1;
            });

            //取小於整體像素 limitTotal 且 寬度小於等於 targetValue
            foreach (VideoResInfo res in tmpList)
            {
                // The list is sorted widest first, so the first match is the largest one that
                // fits.
                if (res.mTotal <= limitTotal && res.mWidth <= targetValue)
                {
                    targetIdx = res.mIdx;
                    break;
                }
            }
            return targetIdx;
        }
    }
}
