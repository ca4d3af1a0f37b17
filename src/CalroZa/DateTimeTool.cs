/*
 * Computes the first and last dates of the week, month and year around a given date, keeping its
 * time of day.
 */
using System;

namespace CalroZa
{
    public class DateTimeTool
    {
        private const int NUMBER_OF_DAY_IN_A_WEEK = 7;

        public static DateTime GetFirstDayOfWeek(DateTime dateTime)
        {
            // DayOfWeek counts Sunday as zero, so weeks run Sunday to Saturday; a Wednesday (3)
            // steps back three days.
            return dateTime.AddDays(-(int)dateTime.DayOfWeek);
        }

        public static DateTime GetLastDayOfWeek(DateTime dateTime)
        {
            return GetFirstDayOfWeek(dateTime).AddDays(NUMBER_OF_DAY_IN_A_WEEK - 1);
        }

        public static DateTime GetFirstDayOfYear(DateTime dateTime)
        {
            return dateTime.AddDays(-dateTime.DayOfYear + 1);
        }

        public static DateTime GetLastDayOfYear(DateTime dateTime)
        {
            DateTime firstDayOfYear = GetFirstDayOfYear(dateTime);
            return firstDayOfYear.AddYears(1).AddDays(-1);
        }

        public static DateTime GetFirstDayOfMonth(DateTime dateTime)
        {
            return dateTime.AddDays(-dateTime.Day + 1);
        }

        public static DateTime GetLastDayOfMonth(DateTime dateTime)
        {
            DateTime firstDayOfMonth = GetFirstDayOfMonth(dateTime);
            // Stepping to next month's first day and back one handles every month length, e.g.
            // February 2024 gives the 29th.
            return firstDayOfMonth.AddMonths(1).AddDays(-1);
        }
    }
}
