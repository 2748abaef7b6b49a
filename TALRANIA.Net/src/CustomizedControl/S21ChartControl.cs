using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Historical chart of one stock: a stock picker and request button, an index to compare
    /// with, indicators, buy/sell buttons with the best bid/offer, and the chart drawn through
    /// StockChartXMgr. The host loads the bars on OnStockDataRequest and hands them back through
    /// SetNewChartData; live prices arrive through SetLastDataFromTrade.
    /// </summary>
    public class S21Chart : UserControl
    {
        public event EventHandler<StockChartXDataRequest> OnStockDataRequest;
        public event EventHandler<StockChartXDataRequest> OnStockDataCompareRequest;
        public event EventHandler OnChartBuyClick;
        public event EventHandler OnChartSellClick;
        /// <summary>
        /// The chart's own custom messages (keys SIGNAL_BUY / SIGNAL_SELL); the StockChartX
        /// stand-in sends none, so this stays silent.
        /// </summary>
        public event EventHandler<OnCustomMsgData> OnCustomMsg;
        /// <summary>
        /// The chart could not be set up when the control loaded.
        /// </summary>
        public event EventHandler<EventArgs> onLoadFail;

        private AxSTOCKCHARTXLib.AxStockChartX StockChartX1;
        private StockChartXMgr mgr;
        private ComboBox cboStock, cboCompare, cboIndicator;
        private Button btnRequest, btnCompare, btnIndicator, btnBuy, btnSell;
        private Label lblBidOffer;

        private S21ChartData chartData;
        private S21ChartData compareData;
        private string compareCode = "";
        private List<SCXDrawIndicator> template = new List<SCXDrawIndicator>();

        public S21Chart()
        {
            StockChartX1 = new AxSTOCKCHARTXLib.AxStockChartX { Dock = DockStyle.Fill, Name = "StockChartX1" };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, WrapContents = false };
            cboStock = new ComboBox { Width = 90, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            btnRequest = new Button { Text = "Go", Width = 40 };
            cboCompare = new ComboBox { Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };
            btnCompare = new Button { Text = "Compare", Width = 65 };
            cboIndicator = new ComboBox { Width = 170, DropDownStyle = ComboBoxStyle.DropDownList };
            btnIndicator = new Button { Text = "Add", Width = 40 };
            btnBuy = new Button { Text = "Buy", Width = 45, ForeColor = Color.Blue };
            btnSell = new Button { Text = "Sell", Width = 45, ForeColor = Color.Red };
            lblBidOffer = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
            bar.Controls.AddRange(new Control[] { cboStock, btnRequest, cboCompare, btnCompare, cboIndicator, btnIndicator, btnBuy, btnSell, lblBidOffer });
            Controls.Add(StockChartX1);
            Controls.Add(bar);

            btnRequest.Click += btnRequest_Click;
            cboStock.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnRequest_Click(s, e); };
            btnCompare.Click += btnCompare_Click;
            btnIndicator.Click += btnIndicator_Click;
            btnBuy.Click += (s, e) => OnChartBuyClick?.Invoke(this, e);
            btnSell.Click += (s, e) => OnChartSellClick?.Invoke(this, e);
            Load += S21Chart_Load;
        }

        /// <summary>
        /// True asks for today's bars only; false for a year of daily bars.
        /// </summary>
        public bool IntradayData { get; set; }

        /// <summary>
        /// Shows the given stock: it is picked and requested.
        /// </summary>
        public string StockID
        {
            set
            {
                cboStock.Text = value;
                btnRequest_Click(this, EventArgs.Empty);
            }
        }

        public void AddStockRows(string[] stocks, string[] indexes)
        {
            cboStock.Items.Clear();
            cboStock.Items.AddRange(stocks);
            cboCompare.Items.Clear();
            cboCompare.Items.AddRange(indexes);
            if (stocks.Length > 0 && cboStock.Text == "") cboStock.SelectedIndex = 0;
            if (indexes.Length > 0) cboCompare.SelectedIndex = 0;
        }

        public void btnRequest_Click(object sender, EventArgs e)
        {
            DateTime end = Program.ServerDateTime;
            DateTime start = IntradayData ? end.Date : end.AddYears(-1);
            OnStockDataRequest?.Invoke(this, new StockChartXDataRequest(cboStock.Text.Trim().ToUpper(), start, end));
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            if (chartData == null || cboCompare.Text == "") return;
            compareCode = cboCompare.Text;
            OnStockDataCompareRequest?.Invoke(this, new StockChartXDataRequest(compareCode, chartData.Bars.Count > 0 ? chartData.Bars[0].Stamp : Program.ServerDateTime.AddYears(-1), Program.ServerDateTime));
        }

        private void btnIndicator_Click(object sender, EventArgs e)
        {
            if (mgr == null || cboIndicator.Text == "") return;
            SCXDrawOHLC[] ohlcs = mgr.GetOHLCs();
            if (ohlcs.Length == 0) return;
            mgr.AddIndicator(ohlcs[0], cboIndicator.Text);
        }

        /// <summary>
        /// Bars for the shown stock replace the chart; bars for the pending comparison code are
        /// drawn as a line beside it.
        /// </summary>
        public void SetNewChartData(S21ChartData data)
        {
            if (data == null) return;
            if (compareCode != "" && data.StockId == compareCode && chartData != null)
            {
                compareData = data;
                compareCode = "";
            }
            else
            {
                chartData = data;
                compareData = null;
            }
            DrawAll();
        }

        /// <summary>
        /// Merges a live price into the bar of its day: a bar with only a close (from a trade)
        /// moves the close and stretches high/low; a full bar (from a quote) replaces it.
        /// </summary>
        public void SetLastDataFromTrade(S21ChartData.Bar bar)
        {
            if (chartData == null || bar == null || bar.Close <= 0) return;
            S21ChartData.Bar b = chartData.Get(bar.Stamp);
            if (bar.Open > 0)
            {
                b.Open = bar.Open; b.High = bar.High; b.Low = bar.Low;
                b.Volume = bar.Volume; b.Value = bar.Value; b.Frequency = bar.Frequency;
            }
            else
            {
                if (b.Open <= 0) b.Open = bar.Close;
                b.High = Math.Max(b.High, bar.Close);
                b.Low = b.Low <= 0 ? bar.Close : Math.Min(b.Low, bar.Close);
            }
            b.Close = bar.Close;
            DrawAll();
        }

        public void SetBidOfferValue(string bid, string offer)
        {
            lblBidOffer.Text = "Bid " + bid + "  Offer " + offer;
        }

        /// <summary>
        /// Writes the indicators on the chart (type, periods, panel and its edges) to the layout
        /// folder; they are put back on the next chart.
        /// </summary>
        public void SaveLayoutTemplate()
        {
            if (mgr == null) return;
            var list = new List<IndicatorLayout>();
            foreach (SCXDraw d in mgr.Draws)
            {
                var ind = d as SCXDrawIndicator;
                if (ind == null) continue;
                int p = mgr.GetPanelOfDraw(ind);
                list.Add(new IndicatorLayout
                {
                    Name = ind.Name, Type = ind.IndicatorType, Periods = ind.Periods, Panel = p < 0 ? ind.Panel : p,
                    PanelY1 = p < 0 ? 0 : StockChartX1.get_PanelY1(p), PanelY2 = p < 0 ? 0 : StockChartX1.get_PanelY2(p),
                    WindowY = Height
                });
            }
            WriteLayout("S21ChartTemplate.json", list);
        }

        /// <summary>
        /// Writes the names of the drawing objects on the chart to the layout folder.
        /// </summary>
        public void SaveLayoutObject()
        {
            if (mgr == null) return;
            var names = new List<string>();
            foreach (SCXDrawObject o in mgr.DrawsObj) names.Add(o.Name);
            WriteLayout("S21ChartObject.json", names);
        }

        private class IndicatorLayout
        {
            public string Name;
            public Indicator Type;
            public int Periods, Panel, PanelY1, PanelY2, WindowY;
        }

        private void S21Chart_Load(object sender, EventArgs e)
        {
            try
            {
                mgr = new StockChartXMgr(StockChartX1);
                cboIndicator.Items.AddRange(mgr.GetCommonIndicatorNames());
                cboIndicator.Items.AddRange(mgr.GetIndicatorNames());
                if (cboIndicator.Items.Count > 0) cboIndicator.SelectedIndex = 0;
                string path = Program.LayoutsPath + "S21ChartTemplate.json";
                if (File.Exists(path))
                    template = ReadTemplate(File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                onLoadFail?.Invoke(this, EventArgs.Empty);
            }
        }

        private List<SCXDrawIndicator> ReadTemplate(string json)
        {
            var list = new List<SCXDrawIndicator>();
            foreach (IndicatorLayout l in JsonConvert.DeserializeObject<List<IndicatorLayout>>(json) ?? new List<IndicatorLayout>())
                list.Add(new SCXDrawIndicator(l.Name, "", l.Type) { Periods = l.Periods, Panel = l.Panel, PanelY1 = l.PanelY1, PanelY2 = l.PanelY2, WindowY = l.WindowY });
            return list;
        }

        private void WriteLayout(string file, object content)
        {
            try
            {
                File.WriteAllText(Program.LayoutsPath + file, JsonConvert.SerializeObject(content, Formatting.Indented));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Draws the bars, the comparison line and the indicators again (those on the chart, or
        /// the saved template on the first chart).
        /// </summary>
        private void DrawAll()
        {
            if (mgr == null || chartData == null) return;
            var indicators = new List<SCXDrawIndicator>();
            foreach (SCXDraw d in mgr.Draws)
                if (d is SCXDrawIndicator) indicators.Add((SCXDrawIndicator)d);
            if (indicators.Count == 0) { indicators = template; template = new List<SCXDrawIndicator>(); }

            mgr.ClearAllDraw();
            StockChartX1.ClearDrawings();
            if (chartData.Bars.Count == 0) { StockChartX1.Update(); return; }
            mgr.AddOHLC(0, chartData.StockId, ToBarData(chartData), StockChartXMgr.ChartCompression.Daily);

            if (compareData != null && compareData.Bars.Count > 0)
            {
                // The index goes on a panel of its own, on the dates of the stock.
                int p = StockChartX1.AddChartPanel();
                StockChartX1.AddSeries(compareData.StockId, STOCKCHARTXLib.SeriesType.stLineChart, p);
                foreach (S21ChartData.Bar b in chartData.Bars)
                {
                    S21ChartData.Bar c = compareData.Bars.Find(x => x.Stamp.Date == b.Stamp.Date);
                    StockChartX1.AppendValue(compareData.StockId, JDate(b.Stamp), c != null ? c.Close : -987654321);
                }
                StockChartX1.Update();
            }

            foreach (SCXDrawIndicator ind in indicators)
            {
                ind.Symbol = chartData.StockId;
                mgr.AddIndicator(ind);
            }
        }

        private static double JDate(DateTime dt)
        {
            return BarData.ToJulianDate(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
        }

        private static BarData[] ToBarData(S21ChartData data)
        {
            var bars = new BarData[data.Bars.Count];
            for (int i = 0; i < bars.Length; i++)
            {
                S21ChartData.Bar b = data.Bars[i];
                bars[i] = new BarData { jDate = JDate(b.Stamp), OpenPrice = b.Open, HighPrice = b.High, LowPrice = b.Low, ClosePrice = b.Close, Volume = b.Volume };
            }
            return bars;
        }
    }
}
