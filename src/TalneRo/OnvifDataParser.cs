/*
 * Splits a separator-delimited reply into elements and reads them by position as int, float or
 * string, returning 0 or empty instead of throwing when an index is out of range or a value won't
 * parse. SetData must run before any getter, and Clear drops the elements again.
 * ConvertToOnvifParameter does the reverse, joining values with the same separator text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TalneRo
{
    public class OnvifDataParser
    {
        #region Class Define
        public String[] mDataElts;
        /// <summary>
        /// Copied from OnvifKeyword.SEPERATOR once at type initialization, so later reassigning
        /// that public static does not change how SetData splits.
        /// </summary>
        private static String[] mSplitStr = { OnvifKeyword.SEPERATOR };
        #endregion

        public OnvifDataParser()
        {
        }

        public void SetData( string dataStr )
        {
            // Empty pieces are kept, so "a[sep][sep]b" yields three elements with an empty middle
            // one, and element positions stay stable.
            mDataElts = dataStr.Split(mSplitStr, StringSplitOptions.None);
        }

        public String[] GetData()
        {
            return mDataElts;
        }

        public void Clear()
        {
            mDataElts = null;
        }

        /// <summary>
        /// Returns -1 when no data is set, which no real length can equal.
        /// </summary>
        public int GetLength()
        {
            if (mDataElts != null)
                return mDataElts.Length;
            else
                return -1;
        }

        /// <summary>
        /// Returns 0 both for a real zero and for a missing or unparsable element, so callers
        /// cannot tell them apart.
        /// </summary>
        public int GetDataInt(int idx)
        {
            if (mDataElts == null || idx < 0 || idx >= mDataElts.Length)
            {
                return 0;
            }
            int i = 0;

            try
            {
                if (!Int32.TryParse(mDataElts[idx], out i))
                {
                    return 0;
                }
            }
            catch 
            {
            }

            return i;
        }

        public Single GetDataFloat(int idx)
        {
            if (mDataElts == null || idx < 0 || idx >= mDataElts.Length)
            {
                return 0;
            }
            float f = 0;

            try
            {
                if (!Single.TryParse(mDataElts[idx], out f))
                {
                    return 0;
                }
            }
            catch 
            {
            }

            return f;
        }

        /// <summary>
        /// Use this overload to tell a parsed 0 from a failure; isSuccess becomes true only after
        /// TryParse succeeds.
        /// </summary>
        public Single GetDataFloat(int idx, out bool isSuccess)
        {
            isSuccess = false;

            if (mDataElts == null || idx < 0 || idx >= mDataElts.Length)
            {
                return 0;
            }
            float f = 0;

            try
            {
                if (!Single.TryParse(mDataElts[idx], out f))
                {
                    return 0;
                }

                isSuccess = true;
            }
            catch 
            {
            }

            return f;
        }

        public string GetDataString(int idx)
        {
            if (mDataElts == null || idx < 0 || idx >= mDataElts.Length)
            {
                return string.Empty;
            }

            return mDataElts[idx];
        }

        /// <summary>
        /// Element 0 equal to 0 marks a set reply; since failures also read as 0, an empty or
        /// non-numeric first element counts as a set reply too.
        /// </summary>
        public bool CheckIsSetReply()
        {
            if (GetDataInt(0) == 0)
                return true;
            else
                return false;
        }

        public bool CheckIsRequestReply()
        {
            if (GetDataInt(0) == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses its own "[sep]" literal, equal to OnvifKeyword.SEPERATOR's initial value, and adds
        /// no separator after the last value, so ["2","1"] gives "2[sep]1" and an empty list gives
        /// an empty string.
        /// </summary>
        public static string ConvertToOnvifParameter(List<string> parameters)
        {
            string seperator = "[sep]";

            System.Text.StringBuilder strBuild = new System.Text.StringBuilder();

            for (int index = 0; index < parameters.Count; index++ )
            {
                strBuild.Append(parameters[index]);
                if (index < parameters.Count - 1)
                {
                    strBuild.Append(seperator);
                }
            }
            return strBuild.ToString();
        }
    }
}
