/*
 * Holds a time split into year, month, day, hour, minute and second fields, plus an attached
 * string, and compares two such times. isEqual and isGreater read only the six time fields. No
 * field is checked, so out-of-range values compare as plain integers.
 */
namespace CommonClass.ONVIF
{
    public class EventTimeItem
    {
        public int mYear;
        public int mMonth;
        public int mDay;
        public int mHour;
        public int mMin;
        public int mSec;
        public string mData;
        public EventTimeItem(int year, 
                           int month,
                           int day,
                           int hour,
                           int min,
                           int sec,
                           string data)
        {
            mYear = year;
            mMonth = month;
            mDay = day;
            mHour = hour;
            mMin = min;
            mSec = sec;
            mData = data;       
        }
        /// <summary>
        /// mData is ignored, so two items with the same time but different data count as equal.
        /// </summary>
        public bool isEqual(EventTimeItem obj)
        {
            return (mYear == obj.mYear) && (mMonth == obj.mMonth) && (mDay == obj.mDay) && (mHour == obj.mHour) && (mMin == obj.mMin) && (mSec == obj.mSec);
        }
        /// <summary>
        /// The first field that differs, from year down to second, decides. For 2020-01-31 against
        /// 2020-02-01, month 1 &lt; 2 gives false.
        /// </summary>
        public bool isGreater(EventTimeItem obj)
        {
            if(mYear != obj.mYear)
            {
                return mYear > obj.mYear;
            }
            else if(mMonth != obj.mMonth)
            {
                return mMonth > obj.mMonth;
            }
            else if (mDay != obj.mDay)
            {
                return mDay > obj.mDay;
            }
            else if (mHour != obj.mHour)
            {
                return mHour > obj.mHour;
            }
            else if (mMin != obj.mMin)
            {
                return mMin > obj.mMin;
            }
            else if (mSec != obj.mSec)
            {
                return mSec > obj.mSec;
            }
            // All six fields are equal here, so isGreater and isEqual are never both true.
            return false;
        }
    }
}
