/*
 * Shows one page of individual trades for a stock on a single day in a grid, fetched from the
 * intraday server. The StockCode and dtpDate setters, Prev, Next, Refresh and timer ticks all go
 * through Request, which posts stock, date, offset Start and page size Count as JSON and passes
 * the reply to Result. Result adds close price and lot counts and binds the page. The timer keeps
 * refreshing only while the first page of the server's current day is shown and auto-request is
 * on. Unlike TradeBook, requests don't wait for a layout.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using TALRANIA.Net.FormChild;
namespace TALRANIA.Net.CustomizedControl
{
    public partial class TradeTime : UserControl
    {
        public TradeTime()
        {
            InitializeComponent();
        }

        string _stockcode;
        [Category("Data")]
        public string StockCode
        {
            get
            {
                return _stockcode;
            }
            set
            {
                // A null value is ignored and keeps the previous code; an empty string is stored,
                // but Request then does nothing.
                if (value == null) return;
                _stockcode = value;
                Request();
            }
        }

        DateTime _dtpDate= Program.ServerDateTime;
        [Category("Data")]
        public DateTime dtpDate
        {
            get
            {
                return _dtpDate;
            }
            set
            {
                _dtpDate = value;
                // Compared as yyyy-MM-dd text; for any day other than the server's, the ready flag
                // is cleared.
                if (Program.ServerDateTime.ToString("yyyy-MM-dd") != _dtpDate.ToString("yyyy-MM-dd"))
                {
                    isRequest = false;
                }
                Request();
            }
        }

        string _layout;
        [Category("Layouts"), Description("Filename of GXL file used to define Grid layout.")]
        public string Layout
        {
            set
            {
                // A missing file is ignored and _layout stays unchanged; the layout path here is
                // used only for saving in DestroyEvents.
                if (File.Exists(value))
                {
                    using (FileStream stream = new FileStream(value, FileMode.Open))
                    {

                        this.grdxMarketTrade.GridEXObject.LoadLayoutFile(stream);
                        _layout = value;
                        TALRANIA.Net.CustomizedControl.ColoringGridEx.Form350SetColor((TALRANIA.LayoutTools.GridEXAdv)this.grdxMarketTrade);
                    }
                }
            }
        }

        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private void TradeTime_Load(object sender, EventArgs e)
        {
            // Written directly so Load triggers no request.
            _dtpDate = Program.ServerDateTime;
            timer.Tick += new System.EventHandler(this.Timer_Tick);
            timer.Interval = Program.IntervalTimerIntrday;
            // The timer runs only if Intraday.CheckUrl accepts the intraday server address.
            timer.Enabled = Intraday.CheckUrl(Program.ServerIntraday);
        }

        public void DestroyEvents()
        {
            timer.Enabled = false;
            timer.Tick -= new System.EventHandler(this.Timer_Tick);

            if (!Program.IsSaveGrid) return;
            if (string.IsNullOrEmpty(_layout)) return;
            // FileMode.Create overwrites the layout file with the grid's current layout.
            using (FileStream stream = new FileStream(_layout, FileMode.Create))
            {
                this.grdxMarketTrade.GridEXObject.SaveLayoutFile(stream);
            }
        }

        /// <summary>
        /// Page size, also the step that Prev and Next move by.
        /// </summary>
        int Count = 20;

        public void Prev()
        {
            // Steps back one page and clamps at 0: Start 30 becomes 10, Start 10 becomes -10 and
            // is clamped to 0, and Start 0 stays 0.
            if (Start >= 1)
            {
                Start = Start - Count;
            }
            if (Start <= 0)
            {
                Start = 0;
            }
            Request();

        }

        public void Next()
        {
            // Moves forward one page, so Start 0 becomes 20; any Start above 0 also makes the next
            // tick stop the timer.
            Start = Start + Count;
            Request();

        }

        public void Refresh()
        {
            // Clears the grid first so the current page reloads from empty.
            Intraday.ClearGrid(this.grdxMarketTrade);
            Request();
        }

        /// <summary>
        /// Offset of the first trade on the current page; starts at 0.
        /// </summary>
        private int Start;

        void Request()
        {
            if (string.IsNullOrEmpty(_stockcode)) return;

            // LastStockID starts null, so the first non-empty code takes this path. Start is not
            // reset here, so a new stock opens at the current offset.
            if (this._stockcode != LastStockID)
            {
                Intraday.ClearGrid(this.grdxMarketTrade);
                LastStockID = this._stockcode;
                ClosePrice = Program.DSetTALRANIA.GetClosePrice(this._stockcode);
                Lotsize = Program.DSetTALRANIA.GetLotSize(this._stockcode);
                // The timer starts only when the chosen date is the server's current day.
                if (Program.ServerDateTime.ToString("yyyy-MM-dd") == _dtpDate.ToString("yyyy-MM-dd"))
                {
                    timer.Start();
                }
            }
            isRequest = false;

            var json = new Intraday.HttpWebRequestState<Intraday.TradeData[]>();
            // Example: with Start 40, the body carries offset "40" and limit "20"; every value is
            // sent as a string, with version fixed at 1.
            string req = "{\"stock\": \""+ _stockcode + "\",\"date\": \"" + _dtpDate.ToString("yyyy-MM-dd") + "\",\"offset\": \"" + Start.ToString() + "\",\"limit\": \"" + Count.ToString() +"\",\"version\": \""+ 1.ToString() +"\"}";
            json.StartRequestJson(
                Program.ServerIntraday + "StockTradeList",
                Result,
                "POST",
                req
            );
            
        }

        private string LastStockID { get; set; }

        double ClosePrice;
        /// <summary>
        /// Default of 100 until Request loads the stock's lot size.
        /// </summary>
        double Lotsize = 100;

        void Result(Intraday.TradeData[] data)
        {
            // A null reply ends the request as well, so ticks go on re-requesting.
            if (data == null) { isRequest = true; return; }
            foreach (var d in data)
            {
                d.ClosePrice = ClosePrice;
                // Lot count is volume over Lotsize: 300 at lot size 100 gives 3, and zero volume
                // gives 0.
                d.Lot = d.Volume > 0 ? d.Volume / Lotsize : 0;
            }
            grdxMarketTrade.DataSource = data;
            
            isRequest = true;
        }

        bool isRequest;

        void Timer_Tick(object sender, EventArgs e)
        {
            // Refreshing stops once the user pages past the first page, auto-request is off, or
            // the date isn't the server's current day; only a stock change in Request starts the
            // timer again.
            if (Start>0 || !Program.AutoRequestIntrday || Program.ServerDateTime.ToString("yyyy-MM-dd") != _dtpDate.ToString("yyyy-MM-dd"))
            {
                timer.Stop();
                return;
            }
            // A tick is skipped while a reply is still outstanding, so the timer doesn't stack
            // requests.
            if (isRequest) Request();
        }
    }
}
