/*
 * Tests three chart controls by reading the AxStockChartX each one hosts, with series named as the
 * stock code or as "<code>.<field>" and records read by index. CandleChart gets daily bars through
 * SetNewData, IntradayChart merges or replaces minute bars through SetChartData, and S21Chart
 * raises a data request when its stock changes and then updates its last bar from trades. The
 * charts are built directly, except S21Chart, which is hosted on a shown form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.CustomizedControl.StockChartX;
using Xunit;

namespace TALRANIA.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Each inner array is one day's bar in the order open, high, low, close, volume, and the
        /// bars fall on consecutive days.
        /// </summary>
        static S21ChartData Daily(string id, params double[][] ohlcv)
        {
            var data = new S21ChartData { StockId = id };
            for (int i = 0; i < ohlcv.Length; i++)
                data.Bars.Add(new S21ChartData.Bar { Stamp = new DateTime(2026, 3, 2).AddDays(i), Open = ohlcv[i][0], High = ohlcv[i][1], Low = ohlcv[i][2], Close = ohlcv[i][3], Volume = ohlcv[i][4] });
            return data;
        }

        /// <summary>
        /// Single throws unless the control hosts exactly one chart, so a control that added a
        /// second chart would fail here.
        /// </summary>
        static AxStockChartX ChartOf(Control host)
        {
            return host.Controls.OfType<AxStockChartX>().Single();
        }

        [Fact]
        public void CandleChartDrawsTheDailyBarsAfterTwoFillers()
        {
            var candle = new CandleChart();
            AxStockChartX chart = ChartOf(candle);
            candle.SetNewData(Daily("BBCA", new[] { 1000d, 1010, 990, 1005, 2e6 }, new[] { 1005d, 1030, 1000, 1020, 3e6 }));

            Assert.Equal("BBCA", chart.Symbol);
            // Two bars plus the two leading fillers give four records: 0 and 1 are fillers, 2 is
            // the first day and 3 the second.
            Assert.Equal(4, chart.RecordCount);
            // Record 3 is the second bar, so its close is 1020.
            Assert.Equal(1020, chart.GetValue("BBCA.close", 3));
            // The fillers are empty slots: the scales run over the real highs, lows and volumes only.
            Assert.Equal(1030, chart.GetMaxValue("BBCA.high"));
            Assert.Equal(990, chart.GetMinValue("BBCA.low"));
            Assert.Equal(2, chart.GetMinValue("BBCA.volume"));   // in millions

            // Data with no bars removes every series rather than leaving the previous stock drawn.
            candle.SetNewData(new S21ChartData { StockId = "BBCA" });
            Assert.Equal(0, chart.SeriesCount);
        }

        [Fact]
        public void IntradayChartMergesBarsOfTheSameStockAndReplacesThemForAnother()
        {
            var intraday = new IntradayChart();
            AxStockChartX chart = ChartOf(intraday);
            DateTime nine = DateTime.Today.AddHours(9);
            var first = new S21ChartData { StockId = "TLKM", PrevClose = 1000 };
            first.Bars.Add(new S21ChartData.Bar { Stamp = nine, Close = 1000 });
            first.Bars.Add(new S21ChartData.Bar { Stamp = nine.AddMinutes(1), Close = 1010 });
            intraday.SetChartData(first);
            // The last price is the close of the latest bar, 1010 at 09:01.
            Assert.Equal(1010, intraday.GetLastPrice());

            var next = new S21ChartData { StockId = "TLKM", PrevClose = 1000 };
            next.Bars.Add(new S21ChartData.Bar { Stamp = nine.AddMinutes(1), Close = 1020 });
            next.Bars.Add(new S21ChartData.Bar { Stamp = nine.AddMinutes(2), Close = 1015 });
            intraday.SetChartData(next);
            Assert.Equal(1015, intraday.GetLastPrice());
            // The 09:01 bar of the second batch overwrites the cached 1010 with 1020, leaving
            // 09:00 = 1000, 09:01 = 1020 and 09:02 = 1015; the v > 0 filter drops empty slots.
            Assert.Equal(new[] { 1000d, 1020, 1015 }, Enumerable.Range(0, chart.RecordCount).Select(r => chart.GetValue("TLKM", r)).Where(v => v > 0));

            // Another stock replaces the cache; its only bar is bar 0.
            var other = new S21ChartData { StockId = "BBRI", PrevClose = 500 };
            other.Bars.Add(new S21ChartData.Bar { Stamp = nine, Close = 510 });
            intraday.SetChartData(other);
            Assert.Equal(510, intraday.GetLastPrice());
            // -1 from GetPanelBySeriesName means no panel holds a TLKM series any more.
            Assert.Equal(-1, chart.GetPanelBySeriesName("TLKM"));
        }

        [Fact]
        public void S21ChartRequestsTheStockDrawsItAndMovesTheLastBarWithTrades()
        {
            using (var form = new Form())
            {
                var s21 = new S21Chart { Dock = DockStyle.Fill };
                form.Controls.Add(s21);
                form.Show();
                Application.DoEvents();
                AxStockChartX chart = s21.Controls.OfType<AxStockChartX>().Single();
                StockChartXDataRequest request = null;
                s21.OnStockDataRequest += (s, e) => request = e;
                // The stock and index codes that the chart can be switched to.
                s21.AddStockRows(new[] { "AALI", "BBCA" }, new[] { "COMPOSITE" });

                s21.StockID = "BBCA";
                // Setting StockID raises OnStockDataRequest before the setter returns, so the
                // request is already set here.
                Assert.Equal("BBCA", request.StockCode);
                Assert.True(request.DateStart < request.DateEnd);

                S21ChartData data = Daily("BBCA", new[] { 1000d, 1010, 990, 1005, 2e6 }, new[] { 1005d, 1030, 1000, 1020, 3e6 });
                s21.SetNewChartData(data);
                Assert.Equal(0, chart.GetPanelBySeriesName("BBCA.close"));
                Assert.Equal(1, chart.GetPanelBySeriesName("BBCA.volume"));
                // Two records for two bars: unlike CandleChart, this chart adds no fillers.
                Assert.Equal(2, chart.RecordCount);

                // A trade on the last day moves its close and stretches its high; a trade on a new day adds a bar.
                s21.SetLastDataFromTrade(new S21ChartData.Bar { Stamp = data.Bars[1].Stamp, Close = 1040 });
                Assert.Equal(1040, chart.GetValue("BBCA.close", 1));
                // The day's high was 1030, so a trade at 1040 also raises the high to 1040.
                Assert.Equal(1040, chart.GetValue("BBCA.high", 1));
                s21.SetLastDataFromTrade(new S21ChartData.Bar { Stamp = data.Bars[1].Stamp.AddDays(1), Close = 1050 });
                Assert.Equal(3, chart.RecordCount);
                // The new day's bar opens at the trade price, 1050, and becomes record 2.
                Assert.Equal(1050, chart.GetValue("BBCA.open", 2));
            }
        }
    }
}
