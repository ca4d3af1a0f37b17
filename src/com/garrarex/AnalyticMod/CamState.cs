/*
 * Pairs a camera state code from the SDK with the analytic state, so the two can be set together
 * and compared as one value.
 */
using System;

namespace com.garrarex.AnalyticMod
{
    public class CamState
    {
        public Int16 mSdkCamState;
        public AnalyticState mAnalyticState;

        /// <summary>
        /// The default is SDK code 0 with analytics not yet initialized.
        /// </summary>
        public CamState()
        {
            mSdkCamState = 0;
            mAnalyticState = AnalyticState.kNotInited;
        }

        public CamState(
            Int16 sdkCamState,
            AnalyticState analyticState
            )
        {
            set(sdkCamState, analyticState);
        }

        public void set(
            Int16 sdkCamState,
            AnalyticState analyticState
            )
        {
            mSdkCamState = sdkCamState;
            mAnalyticState = analyticState;
        }

        /// <summary>
        /// True only when both fields match; a null argument throws NullReferenceException when its
        /// fields are read.
        /// </summary>
        public bool isEqual(CamState camState)
        {
            if (camState.mAnalyticState == mAnalyticState &&
                camState.mSdkCamState == mSdkCamState)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same test as the overload above, but against loose values, so no temporary CamState has
        /// to be built.
        /// </summary>
        public bool isEqual(
            Int16 sdkCamState,
            AnalyticState analyticState)
        {
            if (sdkCamState == mSdkCamState &&
                analyticState == mAnalyticState)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
