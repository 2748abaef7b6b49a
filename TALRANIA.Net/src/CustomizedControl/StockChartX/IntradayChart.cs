/*
 * Draws a one-day intraday price line for a stock on a StockChartX control and keeps a running
 * copy of the bars it has been given. SetChartData merges each incoming S21ChartData into
 * localData through maintainLocalData. That method also pads the session with one filler bar per
 * minute up to a cutoff time, so the x axis covers the rest of the session. The bars are then
 * plotted as one line series, and the last real price is written as coloured text near its point.
 * Julian dates for the x axis come from the private calendar helpers counted from ORIGIN_YEAR, and
 * ColorigChart applies theme colours once the control loads.
 */
using TALRANIA.Net.FormChild;
using static TALRANIA.Net.Intraday;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl.StockChartX
{
    public partial class IntradayChart : UserControl
    {
        /// <summary>
        /// ORIGIN_JULIAN is added to the day count from 1 January of ORIGIN_YEAR. monthDays lists
        /// non-leap month lengths, and DaysFromDate adds the leap day separately.
        /// </summary>
        static int ORIGIN_YEAR = 1583;
        static int ORIGIN_JULIAN = 2299238;
        static int[] monthDays = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        /// <summary>
        /// localData accumulates bars for the current stock across calls. maintainLocalData sets
        /// toViewData to the same object, so the filler bars it adds and removes are in localData
        /// too.
        /// </summary>
        S21ChartData localData;
        S21ChartData toViewData;
        public IntradayChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event, after InitializeComponent has created chart1.
        /// </summary>
        private void IntradayChart_Load(object sender, EventArgs e)
        {
            chart1.SendCustomMsg(0, "ENABLE_STOCKCHARTX", "S21STOCKCHARTX");
            chart1.SendCustomMsg(1, "ENABLE_CUSTOM", "FALSE");
            chart1.YScaleMinTick = 5;
            ColorigChart();
        }

        /// <summary>
        /// Feeds one all-filler bar under the stock id "Empty". maintainLocalData removes that bar
        /// again, leaving no real bars, so the axis is laid out with fillers from 08:46 up to the
        /// cutoff and no real price.
        /// </summary>
        public void SetDummyData()
        {
            S21ChartData data = new S21ChartData();
            data.StockId = "Empty";
            S21ChartData.Bar b = new S21ChartData.Bar();
            b.Close = -0987654321;
            b.Stamp = DateTime.Now;
            b.Frequency = -0987654321;
            b.High = -0987654321;
            b.Low = -0987654321;
            b.Open = -0987654321;
            b.Value = -0987654321;
            b.Volume = -0987654321;
            data.Bars.Add(b);

            SetChartData(data);
        }

        /// <summary>
        /// Returns the Close of the last bar in list order whose Close is above zero, which skips
        /// filler bars. It returns 0 when there is no such bar or no data yet.
        /// </summary>
        public double GetLastPrice()
        {
            double lastPrice = 0;
            int i = 0;
            if (localData!=null && localData.Bars!=null && localData.Bars.Count>0)
            {
                i = localData.Bars.FindLastIndex(x => x.Close > 0);

                if (i >= 0)
                    lastPrice = localData.Bars[i].Close;
            }

            return lastPrice;
        }

        /// <summary>
        /// A first call, or a new StockId, starts localData afresh from the incoming bars. The same
        /// StockId merges by Stamp: a bar with a matching stamp has its values overwritten, and the
        /// rest are appended.
        /// </summary>
        void maintainLocalData(S21ChartData data)
        {

            int i = -1;
            if (localData == null)
            {
                localData = new S21ChartData();
                localData.Bars = new List<S21ChartData.Bar>();
                localData.StockId = data.StockId;
                localData.MaxValue = data.MaxValue;
                localData.MinValue = data.MinValue;

                localData.Bars.AddRange(data.Bars);
            }
            else
            {
                if (localData.StockId != data.StockId)
                {
                    localData = new S21ChartData();
                    localData.Bars = new List<S21ChartData.Bar>();
                    localData.StockId = data.StockId;
                    localData.MaxValue = data.MaxValue;
                    localData.MinValue = data.MinValue;

                    localData.Bars.AddRange(data.Bars);
                }
                else
                {
                    // update data to local
                    for (int i1 = 0; i1 < data.Bars.Count; i1++)
                    {
                        // Matches on the exact Stamp, and only the first local bar with that stamp
                        // is updated. A filler bar hit here gets real values and is then kept by
                        // the filler removal below.
                        i = localData.Bars.FindIndex(x => x.Stamp == data.Bars[i1].Stamp);
                        if (i < 0)
                        {
                            localData.Bars.Add(data.Bars[i1]);
                        }
                        else
                        {
                            localData.Bars[i].Close = data.Bars[i1].Close;
                            localData.Bars[i].Frequency = data.Bars[i1].Frequency;
                            localData.Bars[i].High = data.Bars[i1].High;
                            localData.Bars[i].Low = data.Bars[i1].Low;
                            localData.Bars[i].Open = data.Bars[i1].Open;
                            localData.Bars[i].Value = data.Bars[i1].Value;
                            localData.Bars[i].Volume = data.Bars[i1].Volume;
                        }
                    }
                }
            }

            // Filler bars from the previous call are dropped before new ones are added, so the
            // padding is rebuilt on each call rather than piling up.
            toViewData = new S21ChartData();
            toViewData = localData;

            S21ChartData dummyData = new S21ChartData();
            foreach (var item in toViewData.Bars)
            {
                if (item.Close == -0987654321)
                    dummyData.Bars.Add(item);
            }

            for (int k = 0; k < dummyData.Bars.Count; k++)
            {
                toViewData.Bars.Remove(dummyData.Bars[k]);
            }


            //add dummy data each minute
            DateTime oriStamp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 45, 0);
            // The cutoff is 12:00 today, or 16:15 once the local clock is past noon. Padding runs
            // from the last bar's stamp, or from 08:45 when there are no bars, and uses
            // DateTime.Now rather than the server time.
            DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 0, 0);
            if (DateTime.Now > now)
            {
                now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 16, 15, 0);
            }

            if (localData.Bars.Count > 0)
                oriStamp = toViewData.Bars[localData.Bars.Count - 1].Stamp;

            // Adds one filler per started minute of the gap: a last bar at 11:57 with a 12:00
            // cutoff gives fillers at 11:58, 11:59 and 12:00. A last bar after the cutoff gives a
            // negative gap and no fillers.
            TimeSpan diff = now - oriStamp;
            S21ChartData.Bar dummy = null;
            for (int i1 = 0; i1 < (diff.TotalMinutes); i1++)
            {
                oriStamp = oriStamp.AddMinutes(1);
                dummy = new S21ChartData.Bar();
                dummy.Stamp = oriStamp;
                dummy.Open = -0987654321;
                dummy.High = -0987654321;
                dummy.Low = -0987654321;
                dummy.Close = -0987654321;
                toViewData.Bars.Add(dummy);
            }

            // Bars are appended to the chart in list order, so this sort decides the plotted order
            // of merged, appended and filler bars.
            toViewData.Bars.Sort();
        }

        /// <summary>
        /// Each call has its own try block, so a failure in one still lets the others run; errors
        /// are discarded.
        /// </summary>
        public void ClearChart()
        {
            try
            {
                chart1.ClearAllSeries();
            }
            catch { }

            try
            {
                chart1.RemoveAllSeries();
            }
            catch { }

            try
            {
                chart1.ClearDrawings();
            }
            catch { }
        }

        /// <summary>
        /// Ignores null data and data without a StockId. Otherwise it merges the data, rebuilds the
        /// single line series from toViewData and places the last real price as static text.
        /// </summary>
        public void SetChartData(S21ChartData data)
        {
            if (data == null)
                return;
            if (string.IsNullOrEmpty(data.StockId))
                return;

           
            maintainLocalData(data);


            if (toViewData == null)
                return;


            ClearChart();


            int panel = 0;
            string SCXDataFile = toViewData.StockId;
            // A panel is added only when the chart has none; otherwise panel 0 is used.
            if (chart1.PanelCount <= 0)
            {
                panel = chart1.AddChartPanel();
            }


            chart1.AddSeries(SCXDataFile, STOCKCHARTXLib.SeriesType.stLineChart, panel);

            int lastShowIndex = 0;
            double CurrentTickPrice = 0;
            double prevTickPrice = 0;
            for (int i = 0; i < toViewData.Bars.Count; i++)
            {
                DateTime dt = toViewData.Bars[i].Stamp;
                double jdTemp = (double)ToJulianDate(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, 0);
                // Filler bars are appended too, with their negative close, so they hold x
                // positions. Only bars with a Close of zero or more count toward the last-price
                // label.
                chart1.AppendValue(SCXDataFile, jdTemp, toViewData.Bars[i].Close);
                if (toViewData.Bars[i].Close >= 0)
                {
                    lastShowIndex = i;
                    prevTickPrice = CurrentTickPrice;
                    CurrentTickPrice = toViewData.Bars[i].Close;
                }
                
            }

            chart1.Symbol = SCXDataFile;
            chart1.Update();

            // The label goes 15 pixels below the y of the last real price, at that record's x.
            int XPixeltTickPrice = chart1.GetXPixel(lastShowIndex);
            int YPixeltTickPrice = chart1.GetYPixel(panel, CurrentTickPrice) + 15;

            // The colour compares the last real price with data.PrevClose from the incoming data:
            // higher is lime, lower is red and equal is orange.
            prevTickPrice = data.PrevClose;

            uint textColor = (uint)ColorTranslator.ToOle(Color.Orange);
            if (CurrentTickPrice > prevTickPrice)
                textColor = (uint)ColorTranslator.ToOle(Color.Lime);
            else if (CurrentTickPrice < prevTickPrice)
                textColor = (uint)ColorTranslator.ToOle(Color.Red);

            int ypanelStart = chart1.get_PanelY1(panel);
            int ypanelEnd = chart1.get_PanelY2(panel);
            int xLast = chart1.GetXPixel(chart1.LastVisibleRecord);

            // Clamps the label inside the panel. With panel y running from 20 to 300, a y of 10
            // becomes 35 and a y of 290 becomes 285.
            if (ypanelStart > YPixeltTickPrice)
            {
                YPixeltTickPrice = ypanelStart + 15;
            }

            if (ypanelEnd < YPixeltTickPrice + 15)
            {
                YPixeltTickPrice = ypanelEnd - 15;
            }

            // The label is pulled left when it would pass the last visible record's x. It moves by
            // the number of characters in the price text, not by its pixel width.
            if (xLast < (XPixeltTickPrice + (CurrentTickPrice.ToString().Length)))
            {
                XPixeltTickPrice = xLast - CurrentTickPrice.ToString().Length;
            }

            chart1.AddStaticText(0, CurrentTickPrice.ToString("N2"), "lastTickPrice", textColor, false, XPixeltTickPrice, YPixeltTickPrice);

            chart1.Update();
        }

        /// <summary>
        /// Reads its colours from Program.SelectedThemesColor, so calling it again after a theme
        /// change recolours the chart; it ends with Update to repaint.
        /// </summary>
        public void ColorigChart()
        {
            chart1.ExtraTimePrecision = true;
            chart1.RealTimeXLabels = true;
            chart1.DisplayTitles = true;
            chart1.DisplayInfoText = true;
            chart1.UpColor = Program.SelectedThemesColor.PriceUp;
            chart1.DownColor = Program.SelectedThemesColor.PriceDown;
            chart1.ChartBackColor = Program.SelectedThemesColor.BackColor;
            chart1.BackGradientBottom = Program.SelectedThemesColor.BackColor;
            chart1.BackGradientTop = Program.SelectedThemesColor.BackColor;
            chart1.ValuePanelColor = Program.SelectedThemesColor.BackColor;
            chart1.HorizontalSeparatorColor = Program.SelectedThemesColor.ForeColor;
            chart1.ChartForeColor = Program.SelectedThemesColor.ForeColor;
            chart1.Gridcolor = Color.Gray;
            chart1.RightDrawingSpacePixels = 1;
            chart1.ScaleType = STOCKCHARTXLib.ScaleType.stLinearScale;
            chart1.UseLineSeriesUpDownColors = true;

            chart1.Update();
        }

        /// <summary>
        /// Gregorian rule: 2000 and 2024 are leap years, 1900 is not.
        /// </summary>
        private static bool IsLeap(int year)
        {
            return ((year % 4 == 0) && (year % 100 != 0)) || (year % 400 == 0);
        }

        /// <summary>
        /// Counts whole years from ORIGIN_YEAR and adds the leap day when the date is past February
        /// of a leap year. It then adds the earlier months and the day, and offsets by
        /// ORIGIN_JULIAN: 1 January 1583 gives 1 + 2299238 = 2299239. For years before ORIGIN_YEAR,
        /// the year loop adds nothing.
        /// </summary>
        private static int DaysFromDate(int year, int month, int day)
        {
            int totalDays = 0;
            int i;

            for (i = ORIGIN_YEAR; i < year; i++)
            {
                totalDays += 365;
                if (IsLeap(i))
                    totalDays++;
            }
            if (IsLeap(year) && month > 2)
                totalDays++;
            for (i = 1; i < month; i++)
                totalDays += monthDays[i - 1];
            totalDays += day;
            return (totalDays + ORIGIN_JULIAN);
        }

        /// <summary>
        /// Adds the time of day as a fraction of a day and subtracts a half. Midnight therefore
        /// falls half a day before the DaysFromDate value, and noon falls on it plus the
        /// half-millisecond rounding. Milliseconds over 995 count as 0.
        /// </summary>
        private static double ToJulianDate(int year,
                    int month, int day, int hour, int minute, int second, int millisecond)
        {
            int ms = millisecond;
            if (millisecond > 995)
                ms = 0;

            return DaysFromDate(year, month, day)
                                   + ((((ms + .5) / 1000 + second) / 60 + minute) / 60 + hour) / 24 - .5;
        }

        /// <summary>
        /// Reverses DaysFromDate by peeling off 365 or 366 days per year from ORIGIN_YEAR until
        /// less than a year remains. It stops at exactly 365 in a leap year so that day, 30
        /// December, stays in that year. Convert.ToInt32 rounds the remaining days to the nearest
        /// whole number, and day 1 maps to 1 January, so 2299239 gives 1583-01-01. The time of day
        /// is not restored.
        /// </summary>
        private static DateTime FromJulianDate(double jDate)
        {
            double deltaDays = jDate - ORIGIN_JULIAN;
            bool isLeapYear = false;
            int year = ORIGIN_YEAR;

            while (!isLeapYear)
            {
                if (deltaDays >= 365)
                {
                    if (deltaDays == 365 && IsLeap(year))
                    {
                        isLeapYear = true;
                    }
                    else
                    {
                        deltaDays -= 365;
                        if (IsLeap(year))
                        {
                            deltaDays--;
                        }
                        year++;
                    }
                }
                else
                {
                    isLeapYear = true;
                }
            }

            var intPart = Convert.ToInt32(deltaDays);
            var ret = new DateTime(year, 1, 1);
            return ret.AddDays(intPart - 1);
        }

    }
}
