/*
 * Holds a date and time split into separate integer fields along with a string payload, and
 * compares two items field by field.
 */
namespace TELREVEX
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

        public EventTimeItem(int year, int month, int day, int hour, int min, int sec, string data)
        {
            this.mYear = year;
            this.mMonth = month;
            this.mDay = day;
            this.mHour = hour;
            this.mMin = min;
            this.mSec = sec;
            this.mData = data;
        }

        /// <summary>
        /// Compares only the time fields and ignores mData, so items with different data but the
        /// same time are equal.
        /// </summary>
        public bool isEqual(EventTimeItem obj)
        {
            return ((((((this.mYear == obj.mYear) && (this.mMonth == obj.mMonth)) && ((this.mDay == obj.mDay) && (this.mHour == obj.mHour))) && (this.mMin == obj.mMin)) && (this.mSec == obj.mSec)));
        }

        /// <summary>
        /// Orders the fields from year down to second and lets the first differing field decide.
        /// For example, month 5 against month 4 returns true whatever the days are, and fully equal
        /// times return false.
        /// </summary>
        public bool isGreater(EventTimeItem obj)
        {
            if (this.mYear != obj.mYear)
            {
                return (this.mYear > obj.mYear);
            }
            if (this.mMonth != obj.mMonth)
            {
                return (this.mMonth > obj.mMonth);
            }
            if (this.mDay != obj.mDay)
            {
                return (this.mDay > obj.mDay);
            }
            if (this.mHour != obj.mHour)
            {
                return (this.mHour > obj.mHour);
            }
            if (this.mMin != obj.mMin)
            {
                return (this.mMin > obj.mMin);
            }
            if (this.mSec != obj.mSec)
            {
                return (this.mSec > obj.mSec);
            }
            return false;
        }
    }
}
