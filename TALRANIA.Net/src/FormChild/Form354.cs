/*
 * Shows a daily-bar price chart for one stock at a time and keeps its latest bar moving with live
 * market data. On load it fills the chart's symbol lists, attaches to chart and data-set events,
 * and asks the chart for its first request. Each request for a new code moves the quote
 * subscription to that code, posts a JSON date range to the intraday server and hands the filtered
 * daily bars back to the chart. Quote and live-trade events only queue work on the UI thread, and
 * the designer's timer drains both queues each tick. `lastStockID` ties subscription, queue
 * processing and clipboard hand-offs together, and `Code` marks which pending HTTP reply is still
 * wanted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TALRANIA.Net.Data;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.FormChild
{
    public partial class Form354 : FormChild
    {
        /// <summary>
        /// These delegate types let the two data-set handlers call themselves again through
        /// `Invoke` when they are raised off the UI thread.
        /// </summary>
        private delegate void onQuoteDataReceived(object sender, QuoteDataEventArgs e);
        private delegate void onLiveTradeDataReceived(object sender, S21DSet.LiveTradeEventArgs e);

        /// <summary>
        /// These hold the price and volume last pushed from a quote row; `processQuoteData` sends a
        /// bar only when one of them differs. Both start at 0, so the first quote with a nonzero
        /// price or volume is always sent.
        /// </summary>
        private double lastInsertPrice = 0;
        private double lastInsertVol = 0;

        /// <summary>
        /// These queues are filled by the event handlers and drained by the timer, both of which
        /// run on the UI thread, so no locking is used.
        /// </summary>
        private List<string> quoteReceived = new List<string>();
        private List<S21DSet.LiveTradeEventArgs> liveTradeReceived = new List<S21DSet.LiveTradeEventArgs>();

        /// <summary>
        /// This is empty until the first data request, which is why the request handler skips the
        /// unsubscribe step the first time.
        /// </summary>
        private string lastStockID = "";
        /// <summary>
        /// This is the code most recently passed to `GetDataChart`; the HTTP callback compares
        /// against it, and the result builder copies it into the chart data.
        /// </summary>
        string Code = "";

        /// <summary>
        /// If `InitializeComponent` throws, the message box shows the error and construction still
        /// completes, with whatever controls were created by then.
        /// </summary>
        public Form354()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The chart's template and objects are saved here, while the chart control is still alive.
        /// </summary>
        private void Form354_FormClosing(object sender, FormClosingEventArgs e)
        {
            s21Chart1.SaveLayoutTemplate();
            s21Chart1.SaveLayoutObject();
        }

        /// <summary>
        /// This removes each of the nine handlers attached in `Form354_Load`.
        /// `Program.DSetTALRANIA` and `Program.AppFrmMain` outlive this form, and their delegates
        /// would otherwise keep the closed form reachable and keep calling into its disposed chart.
        /// `-=` with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void Form354_FormClosed(object sender, FormClosedEventArgs e)
        {
            s21Chart1.OnStockDataRequest -= new EventHandler<StockChartXDataRequest>(s21Chart1_OnStockDataRequest);
            s21Chart1.OnStockDataCompareRequest -= new EventHandler<StockChartXDataRequest>(s21Chart1_OnStockDataCompareRequest);

            Program.DSetTALRANIA.OnOneDataLiveTrade -= new EventHandler<S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            Program.DSetTALRANIA.OnQuoteDataChanged -= new EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);
            s21Chart1.OnChartBuyClick -= new EventHandler(s21Chart1_OnChartBuyClick);
            s21Chart1.OnChartSellClick -= new EventHandler(s21Chart1_OnChartSellClick);
            s21Chart1.OnCustomMsg -= new EventHandler<OnCustomMsgData>(s21Chart1_OnCustomMsg);

            Program.AppFrmMain.OnStockIDChange -= new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            s21Chart1.onLoadFail -= new EventHandler<EventArgs>(s21Chart1_onLoadFail);
        }

        private void Form354_Load(object sender, EventArgs e)
        {

            List<string> stockNames = new List<string>();

            // The select filter returns only rows whose `StockType` is `RG`, sorted by `StockId`.
            // The result is cast to the typed row array to read `StockID`.
            S21DSet.StockRow[] liststocks = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC");
            for (int i = 0; i < liststocks.Length; i++)
            {
                stockNames.Add(liststocks[i].StockID);
            }

            List<string> stockIndexes = new List<string>();
            // Every index code is kept except the three listed, and no sort order is given.
            S21DSet.JSXIndexRow[] listIndexes = (S21DSet.JSXIndexRow[])Program.DSetTALRANIA.JSXIndex.Select("Code not in ('ACX','DBX','MBX')");
            for (int i = 0; i < listIndexes.Length; i++)
            {
                stockIndexes.Add(listIndexes[i].Code);
            }

            s21Chart1.AddStockRows(stockNames.ToArray(), stockIndexes.ToArray());

            s21Chart1.OnStockDataRequest += new EventHandler<StockChartXDataRequest>(s21Chart1_OnStockDataRequest);
            s21Chart1.OnStockDataCompareRequest += new EventHandler<StockChartXDataRequest>(s21Chart1_OnStockDataCompareRequest);
            s21Chart1.OnChartBuyClick += new EventHandler(s21Chart1_OnChartBuyClick);
            s21Chart1.OnChartSellClick += new EventHandler(s21Chart1_OnChartSellClick);

            Program.DSetTALRANIA.OnQuoteDataChanged += new EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);
            Program.DSetTALRANIA.OnOneDataLiveTrade += new EventHandler<S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            s21Chart1.OnCustomMsg += new EventHandler<OnCustomMsgData>(s21Chart1_OnCustomMsg);
            // This is called only after the chart and data handlers above are attached, so any
            // data request it raises reaches `s21Chart1_OnStockDataRequest`.
            s21Chart1.btnRequest_Click(sender, e);

            Program.AppFrmMain.OnStockIDChange += new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            s21Chart1.onLoadFail += new EventHandler<EventArgs>(s21Chart1_onLoadFail);
        }

        /// <summary>
        /// Closing from here still runs `FormClosing`, which saves the layout, and `FormClosed`,
        /// which detaches the handlers.
        /// </summary>
        private void s21Chart1_onLoadFail(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// `ChangeStock` receives the current and new codes, both form names and both link values,
        /// and decides whether this form follows another form's stock change. Only on true are the
        /// chart and `lastStockID` switched, both in upper case.
        /// </summary>
        void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            if (Program.AppFrmMain.ChangeStock(lastStockID.ToUpper(), e.Code, this.Name, e.NameForm,LinkStock, e.Link))
            {
                s21Chart1.StockID = e.Code.ToUpper();
                lastStockID = e.Code.ToUpper();
            }
        }

        /// <summary>
        /// Nothing happens unless the PIN state is logged in. The active stock goes on the shared
        /// clipboard before any form opens, so it can be read from there; keys other than the two
        /// signals only set the active stock.
        /// </summary>
        void s21Chart1_OnCustomMsg(object sender, OnCustomMsgData e)
        {
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ActiveStock, lastStockID);

                if (e.Key == "SIGNAL_BUY")
                {
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.SignalStock, e.Data);
                    Program.AppFrmMain.PubDisplayForm(9);//signal
                }
                else if (e.Key == "SIGNAL_SELL")
                {
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.SignalReg, e.Data);
                    Program.AppFrmMain.PubDisplayForm(10);//signal
                }
            }
        }

        /// <summary>
        /// This sets the active stock like the buy path, then runs the main form's menu handler,
        /// passing on the chart's sender and arguments.
        /// </summary>
        void s21Chart1_OnChartSellClick(object sender, EventArgs e)
        {
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ActiveStock, lastStockID);
                Program.AppFrmMain.mnuitemSelReg_Click(sender, e);
            }
        }

        /// <summary>
        /// This opens the same form number that the `SIGNAL_BUY` message opens.
        /// </summary>
        void s21Chart1_OnChartBuyClick(object sender, EventArgs e)
        {
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ActiveStock, lastStockID);
                Program.AppFrmMain.PubDisplayForm(9);
            }
        }


        /// <summary>
        /// When raised on another thread, the handler re-runs itself synchronously on the UI thread
        /// through `Invoke`. Bid and offer are refreshed at once for the current stock, while the
        /// bar update waits for the timer. Any exception, including one from `Invoke`, is
        /// swallowed.
        /// </summary>
        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new onQuoteDataReceived(DSetTALRANIA_OnQuoteDataChanged), new object[] { sender, e });
                }
                else
                {
                    if ((e == null) || (e.CodeList == null)) { return; }

                    // Codes for every stock are queued, not just the current one;
                    // `processQuoteData` uses only the queue's length, so any quote traffic
                    // triggers a check on the next tick.
                    quoteReceived.AddRange(e.CodeList);

                    if (e.CodeList.Contains(lastStockID))
                    {
                        S21DSet.QuoteRow r = Program.DSetTALRANIA.Quote.FindByCode(lastStockID);
                        if (r != null)
                        {
                            s21Chart1.SetBidOfferValue(r.BidPrice.ToString(), r.OfferPrice.ToString());
                        }
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Events with a null argument or no frames are dropped before queueing, so the timer only
        /// sees batches with at least one frame.
        /// </summary>
        private void DSetTALRANIA_OnOneDataLiveTrade(object sender, S21DSet.LiveTradeEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new onLiveTradeDataReceived(DSetTALRANIA_OnOneDataLiveTrade), new object[] { sender, e });
                }
                else
                {
                    if ((e == null) || (e.FrameCount <= 0)) { return; }

                    liveTradeReceived.Add(e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A request for the code already shown, compared without case, returns early. A new date
        /// range for the same stock is therefore not fetched again. A null `StockCode` throws, and
        /// the empty catch hides it.
        /// </summary>
        void s21Chart1_OnStockDataRequest(object sender, StockChartXDataRequest e)
        {
            try
            {
                if (e == null) { return; }

                if (lastStockID.ToUpper() == e.StockCode.ToUpper())
                { return; }

                // The interest in the old stock (if any) is dropped before lastStockID is
                // overwritten. Reversing the order would leave the old code subscribed.
                if (string.IsNullOrEmpty(lastStockID) == false)
                    Program.IqpInfoComm.DeinterestingOnQuote(lastStockID);
                // The code is stored exactly as the chart sent it here, while the stock-change
                // path stores it in upper case; the comparisons that use it ignore case.
                lastStockID = e.StockCode;
                // `send_quote_subscribtion` reads `lastStockID`, so it must run after the
                // assignment above. It also calls `InterestingOnQuote` for the same code.
                send_quote_subscribtion();
                Program.IqpInfoComm.InterestingOnQuote(lastStockID);

                GetDataChart(e.StockCode, e.DateStart, e.DateEnd);

                // The main form is told of the change only when this form was the last one
                // activated.
                if (Program.LastActiveForm == this)
                {
                    Program.AppFrmMain.OnStockIDChangeInvoke(e.StockCode, LinkStock, this.Name, true);
                }
            }
            catch
            {
            }
        }

        private void GetDataChart(string _Code, DateTime Start, DateTime End)
        {
            // The code is stored in the field because the asynchronous callback only gets the bars
            // back. A reply is drawn only while its code is still the latest one asked for.
            Code = _Code;
            // The body is a JSON object with `stockId`, `from` and `to`, with both dates formatted
            // `yyyy-MM-dd`.
            Intraday.HttpWebRequestState<Intraday.Ohlc[]> state = new Intraday.HttpWebRequestState<Intraday.Ohlc[]>();

            string postData = "{\"stockId\": \"" + _Code + "\"," + "\"from\": \"" + Start.ToString("yyyy-MM-dd") + "\"" + "," +
                "\"to\": \"" + End.ToString("yyyy-MM-dd") + "\"" + "}";

            // The lambda captures `_Code` from this call, while `Code` holds the most recent
            // call's value. When requests for A and then B are in flight, A's reply sees `_Code`
            // as A and `Code` as B, so it is discarded.
            state.StartRequestJson(Program.ServerIntraday + "GetOHLCDaily", d => { if (_Code == Code) ResultHistoricalChartIntraday(d); }, "POST", postData);
        }

        /// <summary>
        /// A null reply leaves the chart unchanged. Otherwise each bar is copied field by field,
        /// and any exception is traced and leaves the chart untouched.
        /// </summary>
        void ResultHistoricalChartIntraday(Intraday.Ohlc[] mrk)
        {
            S21ChartData chartData = null;
            try
            {
                if (mrk == null)
                { return; }
                    
                chartData = new S21ChartData();
                chartData.StockId = Code;

                for (int i = 0; i < mrk.Length; i++)
                {
                    // Bars dated on a weekend or with a zero close are skipped. For example, five
                    // rows with one Saturday bar and one zero close give three chart bars.
                    if (mrk[i].Stamp.DayOfWeek != DayOfWeek.Saturday && mrk[i].Stamp.DayOfWeek != DayOfWeek.Sunday && mrk[i].Close != 0) //day of saturday or sunday
                    {
                        S21ChartData.Bar b = new S21ChartData.Bar();
                        b.Close = mrk[i].Close;
                        b.Frequency = mrk[i].Frequency;
                        b.High = mrk[i].High;
                        b.Low = mrk[i].Low;
                        b.Open = mrk[i].Open;
                        b.Stamp = mrk[i].Stamp;
                        b.Value = mrk[i].Value;
                        b.Volume = mrk[i].Volume;
                        chartData.Bars.Add(b);
                    }
                }

                s21Chart1.SetNewChartData(chartData);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return;
            }
        }

        /// <summary>
        /// This goes through `GetDataChart` too, so it overwrites `Code`: a stock reply still
        /// pending is then discarded, and the compare reply is drawn through `SetNewChartData` like
        /// a main request.
        /// </summary>
        void s21Chart1_OnStockDataCompareRequest(object sender, StockChartXDataRequest e)
        {
            try
            {
                if (e == null) { return; }

                GetDataChart(e.StockCode, e.DateStart, e.DateEnd);
            }
            catch
            {
            }
        }

        private void Form354_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// `count` is taken once, and the loop runs that many times, but every pass looks up the
        /// same `lastStockID` row. After the first push the stored price and volume match, so later
        /// passes send nothing, and at most one bar goes out per tick.
        /// </summary>
        private void processQuoteData()
        {
            int count = quoteReceived.Count;
            if (count <= 0) { return; }

            S21ChartData.Bar latestBar = new S21ChartData.Bar();

            for (int i = 0; i < count; i++)
            {
                S21DSet.QuoteRow newQuote = Program.DSetTALRANIA.Quote.FindByCode(lastStockID);
                if (newQuote != null)
                {
                    if (lastInsertPrice != newQuote.LastTradedPrice || lastInsertVol != newQuote.TradableVolume)
                    {
                        latestBar.Close = newQuote.LastTradedPrice;
                        latestBar.Frequency = newQuote.TotalFrequency;
                        latestBar.High = newQuote.HighTradedPrice;
                        latestBar.Open = newQuote.OpenPrice;
                        latestBar.Low = newQuote.LowTradePrice;
                        // The stamp is the server date at midnight, matching the date-only stamps
                        // of daily bars, so live updates describe today's bar.
                        latestBar.Stamp = new DateTime(Program.ServerDateTime.Year, Program.ServerDateTime.Month, Program.ServerDateTime.Day, 0, 0, 0);
                        latestBar.Value = newQuote.TradableValue;
                        latestBar.Volume = newQuote.TradableVolume;

                        lastInsertPrice = newQuote.LastTradedPrice;
                        lastInsertVol = newQuote.TradableVolume;

                        s21Chart1.SetLastDataFromTrade(latestBar);
                    }
                }
            }

            // Only the `count` entries seen at the start are removed; this is `RemoveRange` rather
            // than `Clear`.
            quoteReceived.RemoveRange(0, count);
        }

        /// <summary>
        /// Every frame of every queued event is scanned, and the last frame matching the current
        /// code decides the price. Only `Close` and `Stamp` carry data. A price that fails to parse
        /// sets `latestClose` to 0, which suppresses the send even if an earlier frame parsed. The
        /// queue is trimmed outside the try, so a batch that throws is dropped rather than retried
        /// on every tick.
        /// </summary>
        private void processDataLiveTrade()
        {
            int count = liveTradeReceived.Count;
            if (count <= 0) { return; }

            try
            {
                S21ChartData.Bar latestBar = new S21ChartData.Bar();
                // A `Close` of 0 stands for "no matching trade" and is checked before sending.
                latestBar.Close = 0;

                double latestClose = 0;

                // process stock trade
                for (int i = 0; i < count; i++)
                {
                    for (int j = 0; j < liveTradeReceived[i].FrameCount; j++)
                    {
                        if (liveTradeReceived[i].FrameData[j].Code.Trim().ToUpper() == lastStockID.Trim().ToUpper())
                        {
                            double.TryParse(liveTradeReceived[i].FrameData[j].TradeData.Price, out latestClose);

                            latestBar.Close = latestClose;
                            latestBar.Frequency = 0;
                            latestBar.High = 0;
                            latestBar.Open = 0;
                            latestBar.Low = 0;
                            latestBar.Stamp = new DateTime(Program.ServerDateTime.Year, Program.ServerDateTime.Month, Program.ServerDateTime.Day, 0, 0, 0);
                            latestBar.Value = 0;
                            latestBar.Volume = 0;
                        }
                    }
                }

                if (latestBar.Close != 0)
                {
                    s21Chart1.SetLastDataFromTrade(latestBar);
                }
            }
            catch
            {
            }

            // remove memory
            liveTradeReceived.RemoveRange(0, count);
        }


        /// <summary>
        /// This builds one subscription frame for `lastStockID` with the listed quote fields,
        /// encodes the framed text as UTF-8 and sends it.
        /// </summary>
        private void send_quote_subscribtion()
        {
            IqpProtocolFraming IqpInfoFraming = Program.IqpInfoComm.IQPlusFraming;

            SubscribtionFrameData subscribtionData = new SubscribtionFrameData();

            subscribtionData.Clear();

            subscribtionData.SubscribeStock(lastStockID);
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.IndexCode);                    //0
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.Status);                       //1
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.Frequency);                    //24
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TradablePrincipal);            //38
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);               //39
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.OpenPrice);                    //53
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ClosePrice);                   //54
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.HighTradePrice);               //56
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice);                //57
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TradingDatetime);              //59
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.AveragePrice);                 //61
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.BestBidVolume);                //82
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.BestBidPrice);                 //83
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.Change);                       //98
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ReferencePrice);               //100
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ForeignBuy);                   //101
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TradeVolument2);               //106
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.BestOfferVolume);              //110
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.BestOfferPrice);               //116
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ForeignSell);                  //117
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TotalBidOrderQueue);           //121
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.TotalOfferOrderQueue);         //122
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice1_6);           //102
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.VolTradePrice1_6);             //103
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ForeignBuy1_6);                //104
            subscribtionData.SubscribeField(EnumQuoteFieldIdCode.ForeignSell1_6);               //105
            // The frame is built with the framing object of `Program.IqpInfoComm` but sent through
            // `Program.AllComm`.
            Program.AllComm.SendDataIqp(Encoding.UTF8.GetBytes(IqpInfoFraming.CreateFrame(subscribtionData)));
            

            Program.IqpInfoComm.InterestingOnQuote(lastStockID);
        }
        /// <summary>
        /// The designer enables this timer without setting an interval, so it ticks at the Windows
        /// Forms default of 100 ms. Quote data is applied first, so a trade price found in the same
        /// tick is sent after it.
        /// </summary>
        private void tmrProcess_Tick(object sender, EventArgs e)
        {
            processQuoteData();
            processDataLiveTrade();
        }

        /// <summary>
        /// The designer created the timer inside `components`, so disposing the container also
        /// stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
