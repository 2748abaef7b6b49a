/*
 * Shows a daily candlestick chart, with a volume panel, for one stock code over a date range on a
 * StockChartX ActiveX control. Setting StockCode, dtpStart or dtpEnd posts a JSON request to the
 * server's GetOHLCDaily endpoint. The reply passes through ResultChart, which copies it into
 * S21ChartData, and then to SetNewData, which turns it into BarData records with Julian dates.
 * addOHLC builds the candle and volume series, feeds each bar in through appendDataOHLC and fits
 * the price scale. Each new data set wipes the chart's series first, so only the latest data set
 * is shown.
 */
using TALRANIA.Net.FormChild;
using static TALRANIA.Net.Intraday;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl.StockChartX
{
    public partial class CandleChart : UserControl
    {
        /// <summary>
        /// Stock code of the data last plotted; SetNewData sets it only after the series are built.
        /// </summary>
        String chartStockId;
        /// <summary>
        /// Bars handed to the chart, rebuilt from scratch on every SetNewData call, including two
        /// leading filler bars.
        /// </summary>
        List<BarData> DataOHLC;
        /// <summary>
        /// Divisor and postfix letter for the volume series: appendDataOHLC divides by the first
        /// and addOHLC sets the second as the chart's volume label, so the two should change
        /// together.
        /// </summary>
        double volumeDivided;
        string volumePrefix;
        /// <summary>
        /// Fields are set before InitializeComponent, and the SendCustomMsg calls follow it because
        /// StockChartX1 only exists once InitializeComponent has run.
        /// </summary>
        public CandleChart()
        {
            chartStockId = "";
            DataOHLC = new List<BarData>();
            volumeDivided = 1000000;
            volumePrefix = "M";
            InitializeComponent();
            StockChartX1.SendCustomMsg(0, "ENABLE_STOCKCHARTX", "S21STOCKCHARTX");
            StockChartX1.SendCustomMsg(0, "ENABLE_CROSSHAIRX", "S21STOCKCHARTX");
            StockChartX1.SendCustomMsg(1, "ENABLE_CUSTOM", "FALSE");

            // Writes the backing fields rather than the dtpStart and dtpEnd properties, so
            // building the control sends no server request; the default range is the last month up
            // to Program.ServerDateTime.
            _dtpStart = Program.ServerDateTime.AddMonths(-1);
            _dtpdtpEnd = Program.ServerDateTime;
        }

        /// <summary>
        /// Replaces everything on the chart with the given bars. The chart is emptied before the
        /// null and empty checks, so passing null or a data set with no bars leaves a blank chart
        /// rather than the old one.
        /// </summary>
        public void SetNewData(S21ChartData data)
        {
            DataOHLC.Clear();
            StockChartX1.ClearAllSeries();
            StockChartX1.RemoveAllSeries();
            StockChartX1.Update();


            if (data == null || data.Bars.Count <= 0)
                return;

            {
                // Two filler bars, dated two days and one day before the first bar, go in front of
                // the real data; a first bar on the 10th gives fillers on the 8th and 9th.
                DataOHLC.Add(addDummyData(data.Bars[0].Stamp, -2));
                DataOHLC.Add(addDummyData(data.Bars[0].Stamp, -1));

                BarData bd;

                for (int i = 0; i < data.Bars.Count; i++)
                {
                    bd = new BarData();

                    bd.ClosePrice = (double)data.Bars[i].Close;
                    bd.HighPrice = (double)data.Bars[i].High;
                    DateTime dt = data.Bars[i].Stamp;
                    // Only year, month and day are passed, with the time parts as zero, so a bar's
                    // time of day has no effect on its x position.
                    bd.jDate = (double)BarData.ToJulianDate(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
                    bd.LowPrice = (double)data.Bars[i].Low;
                    bd.OpenPrice = (double)data.Bars[i].Open;
                    bd.Volume = (double)data.Bars[i].Volume;

                    DataOHLC.Add(bd);
                }
            }

            // Plotted on panel 0 as daily data, so the compression switch in addOHLC passes these
            // bars through unchanged.
            addOHLC(0, data.StockId, DataOHLC.ToArray(), StockChartXMgr.ChartCompression.Daily);

            chartStockId = data.StockId;

        }

        /// <summary>
        /// Builds a filler bar startFrom days from dtStart, where negative values go back. Every
        /// price and the volume get the filler value that appendDataOHLC checks for.
        /// </summary>
        BarData addDummyData(DateTime dtStart, int startFrom)
        {
            DateTime dt = dtStart.AddDays(startFrom);
            BarData b = new BarData();
            b.ClosePrice = -0987654321;
            b.HighPrice = -0987654321;
            b.LowPrice = -0987654321;
            b.OpenPrice = -0987654321;
            b.Volume = -0987654321;
            b.jDate = (double)BarData.ToJulianDate(dt.Year, dt.Month, dt.Day, 0,0,0,0);
            b.Volume = -0987654321;
            return b;
        }

        /// <summary>
        /// Adds Open, High, Low and Close candle series on the given panel and a volume series on a
        /// newly added panel. It then appends the bars after optional compression, styles the chart
        /// and sets the price scale.
        /// </summary>
        void addOHLC(int panel, string Symbol, BarData[] ohlcvData, StockChartXMgr.ChartCompression comp)
        {

            SCXDrawOHLC ohlc = new SCXDrawOHLC(Symbol);

            // Adds panels until the requested index exists, and each AddChartPanel result becomes
            // panel; with panel 0 on an empty chart, one panel is added and its index is used.
            while (StockChartX1.PanelCount < panel + 1)
                panel = StockChartX1.AddChartPanel();

            StockChartX1.AddSeries(ohlc.Open.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.High.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.Low.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.Close.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);


            StockChartX1.set_SeriesColor(ohlc.Close.Name, ColorTranslator.ToOle(Color.YellowGreen));

            // Volume goes on a panel of its own under the candles.
            StockChartX1.AddSeries(ohlc.Volume.Name, STOCKCHARTXLib.SeriesType.stVolumeChart, StockChartX1.AddChartPanel());


            BarData[] aamRawData;

            // Weekly, Monthly, Quarterly and Yearly merge bars through BarData's compress helpers;
            // Daily and any other value use the bars as given.
            switch (comp)
            {
                case StockChartXMgr.ChartCompression.Daily:
                    aamRawData = ohlcvData;
                    break;
                case StockChartXMgr.ChartCompression.Weekly:
                    aamRawData = BarData.CompressWeekly(ohlcvData);
                    break;
                case StockChartXMgr.ChartCompression.Monthly:
                    aamRawData = BarData.CompressMonthly(ohlcvData);
                    break;
                case StockChartXMgr.ChartCompression.Quarterly:
                    aamRawData = BarData.CompressQuarterly(ohlcvData);
                    break;
                case StockChartXMgr.ChartCompression.Yearly:
                    aamRawData = BarData.CompressYearly(ohlcvData);
                    break;
                default:
                    aamRawData = ohlcvData;
                    break;
            }

            foreach (var bar in aamRawData)
            {

                appendDataOHLC(ohlc, bar);

            }

            StockChartX1.Symbol = Symbol;

            StockChartX1.Update();
            StockChartX1.DisplayTitles = true;
            StockChartX1.UpColor = Color.Lime;
            StockChartX1.DownColor = Color.Red;
            StockChartX1.VolumePostfixLetter = volumePrefix;
            StockChartX1.WorkspaceRight = 1;
            StockChartX1.WorkspaceLeft = 1;
            StockChartX1.RightDrawingSpacePixels = 1;

            // Pads the price axis by a tenth of the High-Low range on each side: a high of 1200
            // and a low of 1000 give tick 20, so the scale runs from 980 to 1220.
            double maxValue, minValue, tick;
            double tp = 0;
            maxValue = StockChartX1.GetMaxValue(ohlc.High.Name);
            minValue = StockChartX1.GetMinValue(ohlc.Low.Name);
            tick = (maxValue - minValue) / 10;
            StockChartX1.SetYScale(tp, (maxValue + tick), (minValue - tick));
            // Repaints with the scale and colours set after the Update above.
            StockChartX1.Update();
        }

        /// <summary>
        /// Appends one bar to all five series under the same Julian date key, so the series stay
        /// aligned record for record.
        /// </summary>
        void appendDataOHLC(SCXDrawOHLC ohlc, BarData bar)
        {
            StockChartX1.AppendValue(ohlc.Open.Name, bar.jDate, bar.OpenPrice);
            StockChartX1.AppendValue(ohlc.High.Name, bar.jDate, bar.HighPrice);
            StockChartX1.AppendValue(ohlc.Low.Name, bar.jDate, bar.LowPrice);
            StockChartX1.AppendValue(ohlc.Close.Name, bar.jDate, bar.ClosePrice);
            // Volume is divided by volumeDivided and labelled with volumePrefix, so 2,500,000
            // plots as 2.5 with the "M" postfix. A filler bar's volume stays the filler value.
            StockChartX1.AppendValue(ohlc.Volume.Name, bar.jDate, bar.Volume == -0987654321 ? bar.Volume : bar.Volume / volumeDivided);
        }

        /// <summary>
        /// Setting StockCode to null is ignored. Any other value, even the current one, is stored
        /// and starts a request; an empty string is stored, but RequestChart then sends nothing.
        /// </summary>
        string _stockcode;
        [Category("Data")]
        public string StockCode { get { return _stockcode; }
            set { if (value == null) return; _stockcode = value; RequestChart(); }
        }

        /// <summary>
        /// Each range setter sends its own request, so setting start and then end sends two. The
        /// first reply is dropped by the check in RequestChart because its end no longer matches.
        /// </summary>
        DateTime _dtpStart = Program.ServerDateTime.AddMonths(-1);
        [Category("Data")]
        public DateTime dtpStart { get { return _dtpStart; } 
            set { _dtpStart = value; RequestChart(); } }

        DateTime _dtpdtpEnd = Program.ServerDateTime;
        [Category("Data")]
        public DateTime dtpEnd { get { return _dtpdtpEnd; }
            set { _dtpdtpEnd = value; RequestChart(); } 
        }


        /// <summary>
        /// Does nothing until a non-empty stock code is set.
        /// </summary>
        void RequestChart()
        {
            if (string.IsNullOrEmpty(_stockcode))
            { return; }
            // Dates are sent as yyyy-MM-dd, so any time of day in the range is ignored. The reply
            // arrives through ResultChart, unless the chart has moved to another code or range
            // meanwhile.
            string request = "{\"stockId\": \"" + _stockcode + "\"," +
                             "\"from\": \"" + _dtpStart.ToString("yyyy-MM-dd") + "" + "\"," +
                             "\"to\": \"" + _dtpdtpEnd.ToString("yyyy-MM-dd") + "" + "\"}"; // yyyy-MM-dd

            HttpWebRequestState<Ohlc[]> req = new HttpWebRequestState<Ohlc[]>();
            // Local copies are taken because a lambda reading the fields directly would see their
            // values at reply time, and the comparison would then always match.
            string code = _stockcode;
            DateTime start = _dtpStart, end = _dtpdtpEnd;
            req.StartRequestJson(Program.ServerIntraday + "GetOHLCDaily", d => { if (code == _stockcode && start == _dtpStart && end == _dtpdtpEnd) ResultChart(d); }, "POST", request);
        }

        /// <summary>
        /// A null reply leaves the chart as it is, while an empty array reaches SetNewData and
        /// blanks the chart. Each Ohlc is copied field by field into a new S21ChartData.Bar;
        /// StockId is not assigned here.
        /// </summary>
        void ResultChart(Ohlc[] dt)
        {
            if (dt == null)
                return;
            S21ChartData rslt = new S21ChartData();

            for (int k = 0; k < dt.Length; k++)
            {
                var b = new S21ChartData.Bar();
                b.Close = dt[k].Close;
                b.Frequency = dt[k].Frequency;
                b.High = dt[k].High;
                b.Low = dt[k].Low;
                b.Open = dt[k].Open;
                b.Stamp = dt[k].Stamp;
                b.Value = dt[k].Value;
                b.Volume = dt[k].Volume;
                rslt.Bars.Add(b);
            }

            SetNewData(rslt);
        }
    }
}
