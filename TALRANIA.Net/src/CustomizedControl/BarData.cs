/*
 * Holds one price bar keyed by a fractional day number and rolls daily bars up into weekly,
 * monthly, quarterly or yearly bars. Each Compress method copies the input and sorts it by jDate
 * through CompareBarData. It then aligns a boundary to the start of the period holding the first
 * bar and moves that boundary one period ahead. Every bar is folded into an open aggregate until a
 * bar reaches the boundary. Dates go back and forth through ToJulianDate and FromJulianDate, which
 * count days from ORIGIN_YEAR using IsLeap and the monthDays table, then add ORIGIN_JULIAN.
 */
using System;
using System.Collections.Generic;
namespace TALRANIA.Net.CustomizedControl
{
    struct BarData
    {
        /// <summary>
        /// Day number as built by ToJulianDate; in the Compress methods a value of 0 marks an
        /// aggregate that has not taken a bar yet.
        /// </summary>
        public double jDate;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public double ClosePrice;
        public double Volume;
        /// <summary>
        /// The day count starts at the first of January of ORIGIN_YEAR; DaysFromDate adds
        /// ORIGIN_JULIAN to that count and FromJulianDate removes it.
        /// </summary>
        static int ORIGIN_YEAR = 1583;
        static int ORIGIN_JULIAN = 2299238;

        // Given a date for chart compress daily data into weekly data 
        public static BarData[] CompressWeekly(BarData[] daily)
        {
            #region get a list of data and start date to chart
            // Works on a copy, so the caller's array keeps its order. An empty input throws at
            // bars[0], since there is no first date to align to.
            List<BarData> bars = new List<BarData>(daily);
            bars.Sort(CompareBarData);
            // get the current date from the data
            double startDay = bars[0].jDate;
            DateTime prevCompressDate = FromJulianDate(startDay);
            // make sure it is the start of the week, and then increase
            for (; prevCompressDate.DayOfWeek != DayOfWeek.Monday; prevCompressDate = prevCompressDate.AddDays(-1)) ;
            prevCompressDate = prevCompressDate.AddDays(7);
            #endregion

            #region compress the data into weekly bars
            List<BarData> nBars = new List<BarData>();
            BarData nBar = new BarData();
            foreach (BarData b in bars)
            {
                // A bar on or after the boundary closes the current aggregate. The while loop then
                // moves the boundary past that bar in whole weeks, so weeks with no bars produce
                // no output. FromJulianDate returns dates with no time part, so the test is by
                // day.
                if (FromJulianDate(b.jDate) >= prevCompressDate)
                {
                    if (nBar.jDate > 0)
                        nBars.Add(nBar);
                    nBar = new BarData();
                    while (FromJulianDate(b.jDate) >= prevCompressDate)
                        prevCompressDate = prevCompressDate.AddDays(7);
                }
                // Zero means unset. Low and open take the first nonzero values seen, and high and
                // low then track extremes among positive prices only. Close is always the latest
                // bar's, and volume is summed. The aggregate's jDate is its first bar's date, not
                // the period start.
                if (nBar.LowPrice == 0) nBar.LowPrice = b.LowPrice;
                if (nBar.jDate == 0) nBar.jDate = b.jDate;
                if (nBar.OpenPrice == 0) nBar.OpenPrice = b.OpenPrice;
                if (nBar.HighPrice < b.HighPrice && b.HighPrice > 0) nBar.HighPrice = b.HighPrice;
                if (nBar.LowPrice > b.LowPrice && b.LowPrice > 0) nBar.LowPrice = b.LowPrice;
                nBar.ClosePrice = b.ClosePrice;
                nBar.Volume += b.Volume;
            }
            // Emits the last aggregate, which the loop itself never pushes.
            if (nBar.jDate != 0) nBars.Add(nBar);
            #endregion
            return nBars.ToArray();
        }

        // Given a date for chart compress daily data into monthly data 
        public static BarData[] CompressMonthly(BarData[] daily)
        {
            #region get a list of data and start date to chart
            List<BarData> bars = new List<BarData>(daily);
            bars.Sort(CompareBarData);
            // get the current date from the data
            double startDay = bars[0].jDate;
            DateTime prevCompressDate = FromJulianDate(startDay);
            // make sure it is the start of the month, and then increase
            for (; prevCompressDate.Day != 1; prevCompressDate = prevCompressDate.AddDays(-1)) ;
            prevCompressDate = prevCompressDate.AddMonths(1);
            #endregion

            #region compress the data into monthly bars
            List<BarData> nBars = new List<BarData>();
            BarData nBar = new BarData();
            foreach (BarData b in bars)
            {
                if (FromJulianDate(b.jDate) >= prevCompressDate)
                {
                    if (nBar.jDate > 0) nBars.Add(nBar);
                    nBar = new BarData();
                    // Because the boundary starts on day 1, each whole-month step lands on the
                    // first of a month.
                    while (FromJulianDate(b.jDate) >= prevCompressDate)
                        prevCompressDate = prevCompressDate.AddMonths(1);
                }
                if (nBar.LowPrice == 0) nBar.LowPrice = b.LowPrice;
                if (nBar.jDate == 0) nBar.jDate = b.jDate;
                if (nBar.OpenPrice == 0) nBar.OpenPrice = b.OpenPrice;
                if (nBar.HighPrice < b.HighPrice && b.HighPrice > 0) nBar.HighPrice = b.HighPrice;
                if (nBar.LowPrice > b.LowPrice && b.LowPrice > 0) nBar.LowPrice = b.LowPrice;
                nBar.ClosePrice = b.ClosePrice;
                nBar.Volume += b.Volume;
            }
            if (nBar.jDate != 0) nBars.Add(nBar);
            #endregion
            return nBars.ToArray();
        }

        // Given a date for chart compress daily data into quarterly data 
        public static BarData[] CompressQuarterly(BarData[] daily)
        {
            #region get a list of data and start date to chart
            List<BarData> bars = new List<BarData>(daily);
            bars.Sort(CompareBarData);
            // get the current date from the data
            double startDay = bars[0].jDate;
            DateTime prevCompressDate = FromJulianDate(startDay);
            // move to where the quarter starts
            for (; (prevCompressDate.Month - 1) % 3 > 0; prevCompressDate = prevCompressDate.AddMonths(-1)) ;
            // make sure it is the start of the month, and then increase
            for (; prevCompressDate.Day != 1; prevCompressDate = prevCompressDate.AddDays(-1)) ;
            prevCompressDate = prevCompressDate.AddMonths(3);
            #endregion

            #region compress the data into quarterly bars
            List<BarData> nBars = new List<BarData>();
            BarData nBar = new BarData();
            foreach (BarData b in bars)
            {
                if (FromJulianDate(b.jDate) >= prevCompressDate)
                {
                    if (nBar.jDate > 0) nBars.Add(nBar);
                    nBar = new BarData();
                    while (FromJulianDate(b.jDate) >= prevCompressDate)
                        prevCompressDate = prevCompressDate.AddMonths(3);
                }
                if (nBar.LowPrice == 0) nBar.LowPrice = b.LowPrice;
                if (nBar.jDate == 0) nBar.jDate = b.jDate;
                if (nBar.OpenPrice == 0) nBar.OpenPrice = b.OpenPrice;
                if (nBar.HighPrice < b.HighPrice && b.HighPrice > 0) nBar.HighPrice = b.HighPrice;
                if (nBar.LowPrice > b.LowPrice && b.LowPrice > 0) nBar.LowPrice = b.LowPrice;
                nBar.ClosePrice = b.ClosePrice;
                nBar.Volume += b.Volume;
            }
            if (nBar.jDate != 0) nBars.Add(nBar);
            #endregion
            return nBars.ToArray();
        }

        // Given a date for chart compress daily data into yearly data 
        public static BarData[] CompressYearly(BarData[] daily)
        {
            #region get a list of data and start date to chart
            List<BarData> bars = new List<BarData>(daily);
            bars.Sort(CompareBarData);
            // get the current date from the data
            double startDay = bars[0].jDate;
            DateTime prevCompressDate = FromJulianDate(startDay);
            // move to where the year starts
            for (; prevCompressDate.Month != 1; prevCompressDate = prevCompressDate.AddMonths(-1)) ;
            // make sure it is the start of the month, and then increase
            for (; prevCompressDate.Day != 1; prevCompressDate = prevCompressDate.AddDays(-1)) ;
            prevCompressDate = prevCompressDate.AddYears(1);
            #endregion

            #region compress the data into yearly bars
            List<BarData> nBars = new List<BarData>();
            BarData nBar = new BarData();
            foreach (BarData b in bars)
            {
                if (FromJulianDate(b.jDate) >= prevCompressDate)
                {
                    if (nBar.jDate > 0) nBars.Add(nBar);
                    nBar = new BarData();
                    while (FromJulianDate(b.jDate) >= prevCompressDate)
                        prevCompressDate = prevCompressDate.AddYears(1);
                }
                if (nBar.LowPrice == 0) nBar.LowPrice = b.LowPrice;
                if (nBar.jDate == 0) nBar.jDate = b.jDate;
                if (nBar.OpenPrice == 0) nBar.OpenPrice = b.OpenPrice;
                if (nBar.HighPrice < b.HighPrice && b.HighPrice > 0) nBar.HighPrice = b.HighPrice;
                if (nBar.LowPrice > b.LowPrice && b.LowPrice > 0) nBar.LowPrice = b.LowPrice;
                nBar.ClosePrice = b.ClosePrice;
                nBar.Volume += b.Volume;
            }
            if (nBar.jDate != 0) nBars.Add(nBar);
            #endregion
            return nBars.ToArray();
        }

        /// <summary>
        /// Orders bars by jDate ascending for List.Sort.
        /// </summary>
        static int CompareBarData(BarData x, BarData y)
        {
            return x.jDate.CompareTo(y.jDate);
        }

        /// <summary>
        /// February is 28 here; DaysFromDate adds the leap day only for months after February.
        /// </summary>
        static int[] monthDays = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        static bool IsLeap(int year)
        {
            // Gregorian rule: 1900 is not leap, while 2000 and 2004 are.
            return year % 4 == 0 && year % 100 != 0 || year % 400 == 0;
        }
        /// <summary>
        /// Returns a 1-based day count from ORIGIN_YEAR plus ORIGIN_JULIAN. For the first of March
        /// of the year after ORIGIN_YEAR, which is leap, the count is 365 for ORIGIN_YEAR, 1 for
        /// the leap day, 59 for January and February and 1 for the day: 426 plus ORIGIN_JULIAN.
        /// </summary>
        static int DaysFromDate(int year, int month, int day)
        {
            // Compute number of days
            int numberDays = 0;
            for (int i = ORIGIN_YEAR; i < year; i++)
            {
                numberDays += 365;
                if (IsLeap(i)) // check leap year
                    numberDays++;
            }
            if (IsLeap(year) && month > 2) // check leap year 
                numberDays++;
            for (int i = 1; i < month; i++)
            {
                numberDays += monthDays[i - 1];
            }
            numberDays += day;
            return numberDays + ORIGIN_JULIAN;
        }
        /// <summary>
        /// Adds the time of day as a fraction of a day and subtracts 0.5, so midnight falls half a
        /// day below the day count and noon sits on it. The 0.5 added to the milliseconds leaves
        /// midnight a hair above the half. FromJulianDate's Convert.ToInt32 then rounds that up to
        /// the same day; an exact .5 would round to the even neighbour.
        /// </summary>
        public static double ToJulianDate(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            int m = millisecond;
            if (millisecond > 995) m = 0;
            return DaysFromDate(year, month, day) + ((((m + 0.5) / 1000 + second) / 60 + minute) / 60 + hour) / 24 - 0.5;
        }
        /// <summary>
        /// Same arithmetic as the overload above, fed from the DateTime's parts; the DateTime's
        /// Kind plays no part.
        /// </summary>
        public static double ToJulianDate(DateTime dateInput)
        {
            int year = dateInput.Year;
            int month = dateInput.Month;
            int day = dateInput.Day;
            int hour = dateInput.Hour;
            int minute = dateInput.Minute;
            int second = dateInput.Second;
            int millisecond = dateInput.Millisecond;
            if (millisecond > 995) millisecond = 0;
            return DaysFromDate(year, month, day) + ((((millisecond + 0.5) / 1000 + second) / 60 + minute) / 60 + hour) / 24 - 0.5;
        }

        /// <summary>
        /// Inverts ToJulianDate at day resolution and drops the time of day. The loop peels off
        /// whole years of 365 or 366 days, but exactly 365 in a leap year stays as that year's day
        /// 365. The rounded remainder is a 1-based day of year. A remainder of 0 lands on the last
        /// day of the previous year through AddDays(-1).
        /// </summary>
        public static System.DateTime FromJulianDate(double jDate)
        {
            double numberDays = jDate - ORIGIN_JULIAN;
            // compute the year base on the number of days
            bool foundYear = false;
            int year = ORIGIN_YEAR;
            while (!foundYear)
            {
                if (numberDays >= 365)
                {
                    if (numberDays == 365 && IsLeap(year))
                        foundYear = true;
                    else
                    {
                        numberDays -= 365;
                        if (IsLeap(year))
                            numberDays--;
                        year++;
                    }
                }
                else
                    foundYear = true;
            }
            int yearDay = Convert.ToInt32(numberDays);
            DateTime dateStart = new DateTime(year, 1, 1);
            return dateStart.AddDays(yearDay - 1);
        }
    }
}
