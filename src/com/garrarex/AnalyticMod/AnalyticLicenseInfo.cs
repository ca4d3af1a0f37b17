/*
 * Holds one license's details and a usage counter. registerOneCam takes a slot only while mUsedNum
 * is below mEngineNum, and releaseOneCam gives a slot back without letting the count drop below
 * zero.
 */
namespace com.garrarex.AnalyticMod
{
    public class AnalyticLicenseInfo
    {
        public string mRegCode;
        public int mIntLicenseId;
        public int mEngineNum;
        public int mUsedNum;
        public string mDesc;
        public bool[] mSupFeatures;
        public int mRegForFeatureId = -1;

        public bool registerOneCam()
        {
            if (mUsedNum >= mEngineNum)
            {
                return false;
            }

            mUsedNum++;
            return true;
        }

        public void releaseOneCam()
        {
            mUsedNum--;
            if (mUsedNum < 0)
            {
                mUsedNum = 0;
            }
        }
    }
}
