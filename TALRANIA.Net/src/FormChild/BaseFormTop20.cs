/*
 * Shows one live "top 20" ranking (stocks or brokers) in a grid that refreshes from market data.
 * Event handlers only queue incoming ranking batches and changed quote codes. A timer tick on the
 * UI thread then rebuilds the ranking rows in the Top20Grid data set, subscribes to quotes for the
 * listed codes, and copies quote fields into those rows. Only then is the Janus grid rewritten.
 * Which ranking is shown comes from lastType: it selects the request type, the window title and
 * the one-letter Top20Type used in every row filter. A static pre-request path asks for all
 * rankings early and subscribes to quotes for each first batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;
using TALRANIA.Net.S21Form.Form3xx;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using Janus.Windows.GridEX;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public class BaseFormTop20 : FormChild
    {
        #region Threads
        /// <summary>
        /// Pooled row buffer used by DisplayDataTop20: Reset rewinds the shared cursor and GetNext
        /// hands out the pooled objects in order, so the same instances are refilled on every
        /// display pass instead of being allocated.
        /// </summary>
        private class _dataTop20
        {
            public int Rank;
            public string StockCode;
            public string StockName;
            public double Volume;
            public int Frequency;
            public int LastPrice;
            public int ClosePrice;
            public double AveragePrice;
            public int Change;
            public double PercentageChange;
            public double Value;
            public int ArrivalSequence;

            public double BidLot;
            public double BidVolume;
            public double BidPrice;

            public double OfferLot;
            public double OfferVolume;
            public double OfferPrice;

            public double OpenPrice;
            public double HighPrice;
            public double LowPrice;
            public string BType;
            /// <summary>
            /// Shared pool, created lazily on the first GetNext and then reused for the lifetime of
            /// the process.
            /// </summary>
            private static _dataTop20[] reps;
            private static int current;
            public static void Reset()
            { current = 0; }
            /// <summary>
            /// Reset must be called before each pass, because the cursor only moves forward; once
            /// it reaches 20, every further call returns the object at index 19.
            /// </summary>
            public static _dataTop20 GetNext()
            {
                if (reps == null)
                {
                    reps = new _dataTop20[50];
                    for (int i = 0; i < reps.Length; i++)
                        reps[i] = new _dataTop20();
                }

                if (current >= 20) { current = 19; }
                return reps[current++];
            }
        }
        #endregion

        #region property
        /// <summary>
        /// Signature used to re-invoke the Top20 handler on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void newLastDataReceived(object s, TALRANIA.Net.Data.Top20EventArgs e);
        /// <summary>
        /// Selects the ranking, 1 to 17; getData maps it to a request type and title. The row
        /// filters turn it into a letter: 64 + 1 = 65 gives "A", and 64 + 17 = 81 gives "Q". Values
        /// from 15 upward are broker rankings and skip the price columns and colouring.
        /// </summary>
        protected int lastType;
        /// <summary>
        /// Layout file name, appended to Program.LayoutsPath when the form loads.
        /// </summary>
        protected string gxlFileName;
        /// <summary>
        /// Set once the ranking registration has been sent, so getData registers only once and
        /// FormClosed knows whether to unregister.
        /// </summary>
        private bool isInterestingTop20;
        private EnumTop20Type tipe;
        /// <summary>
        /// Stock codes reported by quote events, waiting for the next timer tick; the tick removes
        /// only the entries it processed.
        /// </summary>
        private List<string> quoteList = new List<string>();
        /// <summary>
        /// Ranking batches for this form's type, queued by the Top20 handler; the tick uses only
        /// the newest one and drops the rest.
        /// </summary>
        private List<S21DSet.Top20Row[]> top20DataList = new List<S21DSet.Top20Row[]>();
        /// <summary>
        /// Shared by all forms: the ranking types whose first batch the static pre-request handler
        /// has already seen.
        /// </summary>
        private static List<string> recTop20 = new List<string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsTop20;
        private TALRANIA.Net.S21Form.Form3xx.Top20Grid dsTop20Grid;
        private TALRANIA.LayoutTools.GridEXAdv grdxTop20;
        private System.Windows.Forms.Timer tmrQuote;
        #endregion

        #region Constructor and Initialize
        public BaseFormTop20()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order. It hooks the data events, loads the saved grid layout,
        /// applies the theme, binds the data set and resets the grid. It then sends the ranking
        /// request, starts the refresh timer and colours the grid. Events that arrive before the
        /// timer starts only queue up, so nothing is lost before the grid is ready.
        /// </summary>
        protected virtual void loadFormTop20()
        {
            if (DesignMode) { return; }

            Program.DSetTALRANIA.OnTop20DataChanged += (DSetTALRANIA_OnTop20DataChanged);
            Program.DSetTALRANIA.OnQuoteDataChanged += (DSetTALRANIA_OnQuoteDataChanged);
            Program.OnBaseThemeColorChanged += new EventHandler<System.EventArgs>(Program_OnBaseThemeColorChanged);

            using (FileStream stream = new FileStream(Program.LayoutsPath + gxlFileName, FileMode.Open))
            {
                // Only reading the layout is guarded; a layout that fails to load leaves the grid
                // with its designer columns.
                try
                { 
                    grdxTop20.GridEXObject.LoadLayoutFile(stream); 
                }
                catch { }
            } 

            ColoringGridEx.DefaultThemeGrid(grdxTop20, true);
            ColoringGridEx.SetAutoSizeGrid(grdxTop20, grdxTop20.Width);

            bsTop20.DataSource = dsTop20Grid;
            // The grid is unbound and cleared here; DisplayDataTop20 later switches it to unbound
            // mode and fills rows by hand.
            grdxTop20.GridEXObject.DataSource = null;
            grdxTop20.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Bound;
            grdxTop20.GridEXObject.ClearItems();

            getData();

            tmrQuote.Enabled = true;
            SetColor(); 
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        private void BaseFormTop20_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }
            loadFormTop20();
        }
        #endregion

        #region MainHandling
        /// <summary>
        /// Only queues the codes; the timer tick decides whether each code belongs to this ranking.
        /// </summary>
        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            quoteList.AddRange(e.CodeList.ToArray()); 
        }
       
        /// <summary>
        /// Data events may arrive off the UI thread, so the call is marshalled back with a blocking
        /// Invoke before any list or grid is touched.
        /// </summary>
        private void DSetTALRANIA_OnTop20DataChanged(object sender, Top20EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new newLastDataReceived(DSetTALRANIA_OnTop20DataChanged), new object[] { sender, e });
                return;
            }

            if (e == null) { return; }

            if (e.Top20DataRows == null) { return; }

            if (e.Top20DataRows.Length == 0) { return; }

            // Batches for other rankings are ignored. For example, with lastType 4 only rows whose
            // Top20Type is "D" are kept.
            if (e.Top20DataRows[0].Top20Type != Convert.ToChar(64 + lastType).ToString()) { return; }

            top20DataList.Add(e.Top20DataRows);

        }

        /// <summary>
        /// Applies the stock-ranking colours; broker rankings (lastType 15 and up) keep the default
        /// theme.
        /// </summary>
        public void SetColor()
        {
            if (lastType < 15)
            {
                ColoringGridEx.SetColorTop20(grdxTop20);
            }
        }

        /// <summary>
        /// Replaces this ranking's rows with the newest batch. It first drops the quote interest
        /// and the rows for the old members, then adds one row per new member and registers quote
        /// interest for it. One subscription frame is sent for all new codes. Each code's quote is
        /// then copied in and the grid is redrawn.
        /// </summary>
        private void processDataTop20()
        {
            int dataCount = top20DataList.Count;

            if (dataCount <= 0) { return; }

            // Only the last queued batch matters, because every batch is a full ranking; the
            // earlier ones are removed below together with it.
            S21DSet.Top20Row[] top20Rows = top20DataList[dataCount - 1];
            List<Top20Grid.Top20Row> deletedRows = new List<Top20Grid.Top20Row>();

            Top20Grid.Top20Row[] tmpResult = (Top20Grid.Top20Row[])dsTop20Grid.Top20.Select("Top20Type = '" + Convert.ToChar(64 + lastType).ToString() + "'");
            for (int i = 0; i < tmpResult.Length; i++)
            {
                Program.IqpInfoComm.DeinterestingOnQuote(tmpResult[i].StockCode); 
                deletedRows.Add(tmpResult[i]);
            }

            // Rows are removed in a second loop, after the Select result has been fully walked.
            for (int j = 0; j < deletedRows.Count; j++)
            {
                dsTop20Grid.Top20.Rows.Remove(deletedRows[j]);
            }

            List<string> tmpStockCode = new List<string>();
            foreach (S21DSet.Top20Row top20Row in top20Rows)
            {
                Top20Grid.Top20Row row = dsTop20Grid.Top20.NewTop20Row();
                row.Rank = top20Row.Rank;
                row.StockCode = top20Row.StockCode;
                row.Top20Type = top20Row.Top20Type;
                dsTop20Grid.Top20.AddTop20Row(row);

                tmpStockCode.Add(top20Row.StockCode);
                Program.IqpInfoComm.InterestingOnQuote(top20Row.StockCode); 
            }

            send_quote_subscribtion(tmpStockCode.ToArray()); 

            // Committing the changes keeps the table free of pending states before the quote
            // fields are written.
            dsTop20Grid.Top20.AcceptChanges();

            top20DataList.RemoveRange(0, dataCount);

            for (int i = 0; i < tmpStockCode.Count; i++)
            {
                processDataQuote(tmpStockCode[i]);
            }

            DisplayDataTop20();
        }

        /// <summary>
        /// Copies the cached quote for one code into its ranking row. It returns early if the code
        /// is not in this ranking, has no cached quote, or has the same ArrivalSequence as last
        /// time, meaning nothing has changed since the previous copy.
        /// </summary>
        private void processDataQuote(string StockID)
        {
            // Single quotes are doubled so a code containing one cannot break the Select filter; a
            // null code becomes an empty string.
            DataRow[] result = dsTop20Grid.Top20.Select("StockCode='" + (StockID ?? "").Replace("'", "''") + "' and " + "Top20Type = '" + Convert.ToChar(64 + lastType).ToString() + "'");
            if (result == null || result.Length == 0) { return; }

            S21DSet.QuoteRow quoteRow = Program.DSetTALRANIA.Quote.FindByCode(StockID);
            if (quoteRow == null) { return; }

            Top20Grid.Top20Row top20Row = (Top20Grid.Top20Row)result[0];

            if (top20Row.ArrivalSequence == quoteRow.ArrivalSequence) { return; }
            string stockName = "";
            try
            { 
                stockName = quoteRow.Name;
            }
            catch { stockName = ""; }

            // Falls back to the stock or broker tables when the quote has no name.
            if (string.IsNullOrEmpty(stockName))
            {
                stockName = getStockName(StockID);
            }

            // Each field is copied in its own try, so a missing or out-of-range value only leaves
            // that field stale and does not stop the rest.
            try
            {
                top20Row.Name = stockName;
            }
            catch { }

            try
            {
                top20Row.Volume = quoteRow.TradableVolume;
            }
            catch { }

            try
            {
                top20Row.Frequency = Convert.ToInt32(quoteRow.TotalFrequency);
            }
            catch { }

            try
            {
                top20Row.LastPrice = Convert.ToInt32(quoteRow.LastTradedPrice);
            }
            catch { }

            try
            {
                top20Row.ClosePrice = Convert.ToInt32(quoteRow.ClosePrice);
            }
            catch { }

            try
            {
                // Value divided by volume, with 0 when the value is zero; for example, a value of
                // 5,000,000 over a volume of 10,000 gives 500.
                top20Row.AveragePrice = Convert.ToDouble(quoteRow.TradableValue) == 0 ? 0 :
                Convert.ToDouble(quoteRow.TradableValue) / Convert.ToDouble(quoteRow.TradableVolume);
            }
            catch { }

            try
            {
                top20Row.Change = Convert.ToInt32(quoteRow.PriceChange);
            }
            catch { }

            try
            {
                // The value is truncated to whole units by the cast to long before it is stored.
                top20Row.Value = (long)Convert.ToDouble(quoteRow.TradableValue);
            }
            catch { }

            try
            { 
                // Stored so the next call can tell whether the quote has moved on.
                top20Row.ArrivalSequence = quoteRow.ArrivalSequence;
            }
            catch { }

            try
            {
                top20Row.BidLot = quoteRow.BidLot;
            }
            catch { }

            try
            {
                top20Row.BidVolume = quoteRow.BidVolume;
            }
            catch { }

            try
            {
                top20Row.BidPrice = quoteRow.BidPrice;
            }
            catch { }

            try
            {
                top20Row.OfferLot = quoteRow.OfferLot;
            }
            catch { }

            try
            {
                top20Row.OfferVolume = quoteRow.OfferVolume;
            }
            catch { }

            try
            {
                top20Row.OfferPrice = quoteRow.OfferPrice;
            }
            catch { }

            try
            {
                top20Row.OpenPrice = quoteRow.OpenPrice;
            }
            catch { }

            try
            {
                top20Row.HighPrice = quoteRow.HighTradedPrice;
            }
            catch { }

            try
            {
                top20Row.LowPrice = quoteRow.LowTradePrice;
            }
            catch { }

            dsTop20Grid.Top20.AcceptChanges();
        }

        /// <summary>
        /// Looks up a display name. Codes longer than four characters are split after the fourth.
        /// For "ABCDX", "ABCD" is looked up and "-X" is appended, giving, for example, "Name-X". If
        /// there is no stock name, the broker table is tried with the same four-character code, and
        /// the suffix is not added.
        /// </summary>
        private string getStockName(string stockID)
        {
            string name = "";
            string suffix = "";

            if (stockID.Trim().Length > 4)
            {
                suffix = "-" + stockID.Trim().Substring(4);
                stockID = stockID.Trim().Substring(0, 4);
            }

            S21DSet.StockRow row = Program.DSetTALRANIA.Stock.FindByStockID(stockID);

            if (row != null)
            {
                if (!string.IsNullOrEmpty(row.StockName))
                {
                    name = row.StockName + suffix;
                }
            }

            if (string.IsNullOrEmpty(name))
            {
                S21DSet.BrokerRow row2 = Program.DSetTALRANIA.Broker.FindByBrokerID(stockID);

                if (row2 != null)
                {
                    if (!string.IsNullOrEmpty(row2.BrokerName))
                    {
                        name = row2.BrokerName;
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// Maps lastType to the request type and window title. Any value outside 1 to 17 leaves
        /// tipe at its default, and then nothing is requested.
        /// </summary>
        private void getData()
        {
            switch (lastType)
            {
                case 1:
                    tipe = EnumTop20Type.VOLRG;
                    Text = "Top 20 Volume Stock";
                    break;
                case 2:
                    tipe = EnumTop20Type.VALRG;
                    Text = "Top 20 Value Stock";
                    break;
                case 3:
                    tipe = EnumTop20Type.ACTRG;
                    Text = "Top 20 Active Stock";
                    break;
                case 4:
                    tipe = EnumTop20Type.GAINRG;
                    Text = "Top 20 Gainer Stock";
                    break;
                case 5:
                    tipe = EnumTop20Type.LOSERG;
                    Text = "Top 20 Loser Stock";
                    break;
                case 6:
                    tipe = EnumTop20Type.PGAINSRG;
                    Text = "Top 20 Percentage Gainer Stock";
                    break;
                case 7:
                    tipe = EnumTop20Type.PLOSRG;
                    Text = "Top 20 Percentage Loser Stock";
                    break;
                case 8:
                    tipe = EnumTop20Type.VOLNRG;
                    Text = "Top 20 Volume (Non Regular) Stock";
                    break;
                case 9:
                    tipe = EnumTop20Type.VALNRG;
                    Text = "Top 20 Value (Non Regular) Stock";
                    break;
                case 10:
                    tipe = EnumTop20Type.ACTNRG;
                    Text = "Top 20 Active (Non Regular) Stock";
                    break;
                case 11:
                    tipe = EnumTop20Type.GAINNRG;
                    Text = "Top 20 Gainer (Non Regular) Stock";
                    break;
                case 12:
                    tipe = EnumTop20Type.LOSENRG;
                    Text = "Top 20 Loser (Non Regular) Stock";
                    break;
                case 13:
                    tipe = EnumTop20Type.PGAINSNRG;
                    Text = "Top 20 Percentage Gainer (Non Regular) Stock";
                    break;
                case 14:
                    tipe = EnumTop20Type.PLOSNRG;
                    Text = "Top 20 Percentage Loser (Non Regular) Stock";
                    break;
                case 15:
                    tipe = EnumTop20Type.VOLBROKER;
                    Text = "Top 20 Volume Broker";
                    break;
                case 16:
                    tipe = EnumTop20Type.VALBROKER;
                    Text = "Top 20 Value Broker";
                    break;
                case 17:
                    tipe = EnumTop20Type.ACTBROKER;
                    Text = "Top 20 Active Broker";
                    break;
            }

            if (tipe != default(EnumTop20Type))
            {
                Program.IqpInfoComm.RequestTop20Data(tipe);

                // The request is sent on every call, but registration for ongoing ranking updates
                // is sent only once per form.
                if (!isInterestingTop20)
                { 
                    isInterestingTop20 = true;
                    Program.IqpInfoComm.InterestingOnTop20(tipe); 
                }
            }
        }

        /// <summary>
        /// Static warm-up, separate from any open form. It clears the record of seen types, hooks
        /// the static handler and requests all 17 rankings. The handler can then subscribe to
        /// quotes for the members of each ranking.
        /// </summary>
        public static void PreRequestTop20Data()
        {
            recTop20.Clear();
            Program.DSetTALRANIA.OnTop20DataChanged += staticTop20DataChanged;

            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.VOLRG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.VALRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.ACTRG); 
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.GAINRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.LOSERG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.PGAINSRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.PLOSRG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.VOLNRG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.VALNRG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.ACTNRG); 
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.GAINNRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.LOSENRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.PGAINSNRG);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.PLOSNRG);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.VOLBROKER);
            Program.IqpInfoComm.RequestTop20Data(EnumTop20Type.VALBROKER);
            Program.IqpInfoComm.RequestTop20Data( EnumTop20Type.ACTBROKER); 
        }

        /// <summary>
        /// For the first batch of each ranking type, it subscribes to quotes for that batch's
        /// codes. Once 17 types are recorded, the next repeated batch unhooks the handler. Any
        /// exception is shown in a message box rather than being thrown to the event source.
        /// </summary>
        private static void staticTop20DataChanged(object sender, Top20EventArgs e)
        {
            try
            {
                if (e == null) { return; }

                if (e.Top20DataRows == null) { return; }

                if (e.Top20DataRows.Length == 0) { return; }

                if (!recTop20.Contains(e.Top20DataRows[0].Top20Type))
                {
                    recTop20.Add(e.Top20DataRows[0].Top20Type);
                    // Fixed at twenty slots; entries past the batch length stay null.
                    string[] tmpStockCode = new string[20];
                    for (int i = 0; i < e.Top20DataRows.Length; i++)
                    {
                        tmpStockCode[i] = e.Top20DataRows[i].StockCode;
                    }
                    send_quote_subscribtion(tmpStockCode);
                }
                else if (recTop20.Count >= 17)
                {
                    Program.DSetTALRANIA.OnTop20DataChanged -= new EventHandler<Top20EventArgs>(staticTop20DataChanged);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
      
        /// <summary>
        /// Builds one subscription frame: every given code, plus the fixed list of quote fields
        /// below. The frame is encoded as UTF-8 and sent on the shared connection. Used both by the
        /// static warm-up and by each form when its ranking changes.
        /// </summary>
        private static void send_quote_subscribtion(string[] StockCode)
        {
            IqpProtocolFraming framing = Program.IqpInfoComm.IQPlusFraming;
            SubscribtionFrameData fdata = new SubscribtionFrameData();

            fdata.Clear();
            for (int i = 0; i < StockCode.Length; i++)
                fdata.SubscribeStock(StockCode[i]);

            fdata.SubscribeField(EnumQuoteFieldIdCode.CLOSE);
            fdata.SubscribeField(EnumQuoteFieldIdCode.LAST);
            fdata.SubscribeField(EnumQuoteFieldIdCode.VOLUME);
            fdata.SubscribeField(EnumQuoteFieldIdCode.VALUE);
            fdata.SubscribeField(EnumQuoteFieldIdCode.LOT);
            fdata.SubscribeField(EnumQuoteFieldIdCode.BID_LOT);
            fdata.SubscribeField(EnumQuoteFieldIdCode.BID_VOL);
            fdata.SubscribeField(EnumQuoteFieldIdCode.BID_PRICE);
            fdata.SubscribeField(EnumQuoteFieldIdCode.OFFER_LOT);
            fdata.SubscribeField(EnumQuoteFieldIdCode.OFFER_VOL);
            fdata.SubscribeField(EnumQuoteFieldIdCode.OFFER_PRICE);
            fdata.SubscribeField(EnumQuoteFieldIdCode.AVERAGE_PRICE); 
            fdata.SubscribeField(EnumQuoteFieldIdCode.VWAP); 
            fdata.SubscribeField(EnumQuoteFieldIdCode.AOP); 
            fdata.SubscribeField(EnumQuoteFieldIdCode.AOB);
            fdata.SubscribeField(EnumQuoteFieldIdCode.ASK);
            fdata.SubscribeField(EnumQuoteFieldIdCode.OPEN);
            fdata.SubscribeField(EnumQuoteFieldIdCode.HIGH);
            fdata.SubscribeField(EnumQuoteFieldIdCode.LOW);

            Program.AllComm.SendDataIqp(Encoding.UTF8.GetBytes(framing.CreateFrame(fdata)));
        }
        
        /// <summary>
        /// Copies this ranking's rows into pooled buffers, then writes them cell by cell into the
        /// grid in unbound mode. Existing grid rows are reused and missing ones are added.
        /// </summary>
        private void DisplayDataTop20()
        {
            ArrayList _datas = new ArrayList();
            _datas.Clear();
            _dataTop20.Reset();
            Top20Grid.Top20Row[] results = (Top20Grid.Top20Row[])dsTop20Grid.Top20.Select("Top20Type = '" + Convert.ToChar(64 + lastType).ToString() + "'");

            if (results.Length == 0) { return; }

            for (int i = 0; i < results.Length; i++)
            {
                _dataTop20 data = _dataTop20.GetNext();
                data.Rank = results[i].Rank;
                data.StockCode = results[i].StockCode;
                data.StockName = results[i].Name;
                data.Volume = results[i].Volume;
                data.Frequency = results[i].Frequency;
                data.LastPrice = results[i].LastPrice;
                data.ClosePrice = results[i].ClosePrice;
                data.AveragePrice = results[i].AveragePrice;
                data.Change = results[i].Change;
                // Percent change from the previous close, with 0 when the close is 0; for example,
                // a change of 50 on a close of 1,000 gives 5.
                data.PercentageChange = results[i].ClosePrice == 0 ? 0 : (double)results[i].Change / (double)results[i].ClosePrice * 100;
                data.Value = results[i].Value;
                data.ArrivalSequence = results[i].ArrivalSequence;

                data.BidLot = results[i].BidLot;
                data.BidVolume = results[i].BidVolume;
                data.BidPrice = results[i].BidPrice;
                data.OfferLot = results[i].OfferLot;
                data.OfferVolume = results[i].OfferVolume;
                data.OfferPrice = results[i].OfferPrice;
                data.OpenPrice = results[i].OpenPrice;
                data.HighPrice = results[i].HighPrice;
                data.LowPrice = results[i].LowPrice;
                data.BType = "I";

                _datas.Add(data);
            }

            // The larger of the buffer count and the current grid row count is used. The pass is
            // skipped unless that reaches 20, so a partial first ranking is not drawn until twenty
            // rows are available.
            int length = _datas.Count;
            if (length < grdxTop20.GridEXObject.RowCount)
                length = grdxTop20.GridEXObject.RowCount;
            if (length < 20)
                return;

            try
            {
                // Switching the grid and every column to unbound lets the cells be set directly;
                // failures here are ignored and the fill still runs.
                grdxTop20.GridEXObject.DataSource = null;
                grdxTop20.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
                for (int i = 0; i < grdxTop20.GridEXObject.RootTable.Columns.Count; i++)
                {
                    grdxTop20.GridEXObject.RootTable.Columns[i].BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Unbound;
                }
            }
            catch { }

            for (int i = 0; i < length; i++)
            {
                // At most twenty rows are written, and never more than there are buffers; if the
                // grid already has more rows, the extra ones are left as they are.
                if (i == 20 || i >= _datas.Count) { return; }
                Janus.Windows.GridEX.GridEXRow row;

                // A new row is added while the grid has no row i, otherwise row i is reused.
                if (grdxTop20.GridEXObject.RowCount < i + 1)
                {
                    row = grdxTop20.GridEXObject.AddItem();
                }
                else
                {
                    row = grdxTop20.GridEXObject.GetRow(i);
                }

                row.BeginEdit();

                row.Cells["Rank"].Value = ((_dataTop20)_datas[i]).Rank;
                row.Cells["StockCode"].Value = ((_dataTop20)_datas[i]).StockCode;
                row.Cells["Name"].Value = ((_dataTop20)_datas[i]).StockName;
                row.Cells["Volume"].Value = ((_dataTop20)_datas[i]).Volume;
                row.Cells["Value"].Value = ((_dataTop20)_datas[i]).Value;
                row.Cells["Frequency"].Value = ((_dataTop20)_datas[i]).Frequency;
                row.Cells["AveragePrice"].Value = ((_dataTop20)_datas[i]).AveragePrice;
                row.Cells["ArrivalSequence"].Value = ((_dataTop20)_datas[i]).ArrivalSequence;
                // Broker rankings only fill the columns they share with stock rankings.
                if (lastType < 15)
                {
                    row.Cells["LastPrice"].Value = ((_dataTop20)_datas[i]).LastPrice;
                    row.Cells["Change"].Value = ((_dataTop20)_datas[i]).Change;
                    row.Cells["PercentChange"].Value = ((_dataTop20)_datas[i]).PercentageChange;
                    row.Cells["ClosePrice"].Value = ((_dataTop20)_datas[i]).ClosePrice;

                    row.Cells["BidLot"].Value = ((_dataTop20)_datas[i]).BidLot;
                    row.Cells["BidVolume"].Value = ((_dataTop20)_datas[i]).BidVolume;
                    row.Cells["BidPrice"].Value = ((_dataTop20)_datas[i]).BidPrice;
                    row.Cells["OfferLot"].Value = ((_dataTop20)_datas[i]).OfferLot;
                    row.Cells["OfferVolume"].Value = ((_dataTop20)_datas[i]).OfferVolume;
                    row.Cells["OfferPrice"].Value = ((_dataTop20)_datas[i]).OfferPrice;
                    row.Cells["HighPrice"].Value = ((_dataTop20)_datas[i]).HighPrice;
                    row.Cells["LowPrice"].Value = ((_dataTop20)_datas[i]).LowPrice;
                    row.Cells["OpenPrice"].Value = ((_dataTop20)_datas[i]).OpenPrice;
                }

                row.EndEdit();
            }
            // Sorts ascending on the first layout column after each fill.
            grdxTop20.GridEXObject.RootTable.SortKeys.Add(grdxTop20.GridEXObject.RootTable.Columns[0]);
            grdxTop20.GridEXObject.RootTable.SortKeys[0].SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
        }
        #endregion

        #region form Event
        /// <summary>
        /// Runs on the UI thread. It applies any pending ranking batch, then every queued quote
        /// code, redraws once if there were quotes, and drops the processed codes.
        /// </summary>
        private void tmrQuote_Tick(object sender, System.EventArgs e)
        {
            processDataTop20();
            int cnt = quoteList.Count;
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    processDataQuote(quoteList[i]); 
                }

                DisplayDataTop20();
            }
            // Only the first cnt entries are removed, so codes queued after the count was taken
            // stay for the next tick.
            quoteList.RemoveRange(0, cnt);
        }

        /// <summary>
        /// Unhooks the event handlers and unregisters the ranking if it was registered. It then
        /// drops quote interest and table rows for every member of this ranking, so a closed form
        /// leaves no subscriptions or rows behind.
        /// </summary>
        private void BaseFormTop20_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnTop20DataChanged -= (DSetTALRANIA_OnTop20DataChanged);
            Program.DSetTALRANIA.OnQuoteDataChanged -= (DSetTALRANIA_OnQuoteDataChanged);
            Program.OnBaseThemeColorChanged -= new EventHandler<System.EventArgs>(Program_OnBaseThemeColorChanged);

            if (isInterestingTop20)
            {
                Program.IqpInfoComm.DeinterestingOnTop20(tipe);
            }

            List<Top20Grid.Top20Row> deletedRows = new List<Top20Grid.Top20Row>();
            Top20Grid.Top20Row[] tmpResult = (Top20Grid.Top20Row[])dsTop20Grid.Top20.Select("Top20Type = '" + Convert.ToChar(64 + lastType).ToString() + "'");

            for (int i = 0; i < tmpResult.Length; i++)
            {
                Program.IqpInfoComm.DeinterestingOnQuote(tmpResult[i].StockCode);
                deletedRows.Add(tmpResult[i]);
            }

            for (int i = 0; i < deletedRows.Count; i++)
            {
                dsTop20Grid.Top20.Rows.Remove(deletedRows[i]);
            }

        }

        /// <summary>
        /// Opens the net buy/sell view for the selected row. Codes shorter than four characters are
        /// treated as brokers and passed first; all others are passed as the stock argument.
        /// </summary>
        private void grdxTop20_DoubleClick(object sender, EventArgs e)
        {
            GridEXRow row = grdxTop20.GridEX1.GetRow();
            if (row == null) { return; }

            string StockCode = row.Cells["StockCode"].Value.ToString();
            if (StockCode.Length < 4) // broker
            {
                Program.AppFrmMain.NetBuySellTop20(StockCode, "");
            }
            else
            {
                Program.AppFrmMain.NetBuySellTop20("", StockCode);
            }

        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns the binding source and the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer wiring: the grid fills the form and the binding source points at the Top20
        /// table. The timer keeps the Windows Forms default interval, and Load, FormClosed and the
        /// grid double-click are hooked to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdxTop20 = new TALRANIA.LayoutTools.GridEXAdv();
            this.bsTop20 = new System.Windows.Forms.BindingSource(this.components);
            this.dsTop20Grid = new TALRANIA.Net.S21Form.Form3xx.Top20Grid();
            this.tmrQuote = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdxTop20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTop20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTop20Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxTop20
            // 
            this.grdxTop20.DataSource = null;
            this.grdxTop20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxTop20.Location = new System.Drawing.Point(2, 22);
            this.grdxTop20.Name = "grdxTop20";
            this.grdxTop20.RepositoryManager = null;
            this.grdxTop20.Size = new System.Drawing.Size(730, 419);
            this.grdxTop20.TabIndex = 2;
            this.grdxTop20.DoubleClick += new System.EventHandler(this.grdxTop20_DoubleClick);
            // 
            // bsTop20
            // 
            this.bsTop20.DataMember = "Top20";
            this.bsTop20.DataSource = this.dsTop20Grid;
            // 
            // dsTop20Grid
            // 
            this.dsTop20Grid.DataSetName = "Top20Grid";
            this.dsTop20Grid.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tmrQuote
            // 
            this.tmrQuote.Tick += new System.EventHandler(this.tmrQuote_Tick);
            // 
            // BaseFormTop20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(734, 443);
            this.Controls.Add(this.grdxTop20);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BaseFormTop20";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Top 20 Volume Broker";
            this.Load += new System.EventHandler(this.BaseFormTop20_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseFormTop20_FormClosed);
            this.Controls.SetChildIndex(this.grdxTop20, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdxTop20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTop20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTop20Grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
