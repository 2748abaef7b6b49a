/*
 * Shows traded volume by price for one stock over a date range in a grid, fetched from the
 * intraday server. Setting StockCode, dtpStart or dtpEnd calls Request, which posts the stock and
 * dates as JSON and passes the reply to Result. Result fills in close price and lot counts and
 * binds the rows. Requests go out only once both a stock code and a layout file are set, so Layout
 * must be assigned before any data loads. isRequest is cleared when a request starts and set when
 * its reply arrives, and timer ticks re-request only while it is set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class TradeBook : UserControl
    {
        public TradeBook()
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
                // A null value is ignored and the previous code is kept; an empty string is
                // stored, but Request then does nothing.
                if (value == null) return;
                _stockcode = value;
                Request();
            }
        }

        DateTime _dtpStart = Program.ServerDateTime;
        [Category("Data")]
        public DateTime dtpStart
        {
            get
            {
                return _dtpStart;
            }
            set
            {
                _dtpStart = value;
                // Dates are compared as yyyy-MM-dd text, so only the calendar day counts. For any
                // other day than the server's, the ready flag is cleared, which holds back timer
                // ticks even when Request returns early for lack of a stock code or layout.
                if (Program.ServerDateTime.ToString("yyyy-MM-dd") != _dtpStart.ToString("yyyy-MM-dd"))
                {
                    isRequest = false;
                }
                Request();
            }
        }

        DateTime _dtpdtpEnd = Program.ServerDateTime;
        [Category("Data")]
        public DateTime dtpEnd
        {
            get
            {
                return _dtpdtpEnd;
            }
            set
            {
                _dtpdtpEnd = value;
                // Same day check as dtpStart, applied to the end date.
                if (Program.ServerDateTime.ToString("yyyy-MM-dd") != _dtpdtpEnd.ToString("yyyy-MM-dd"))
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
                // A path that doesn't exist is ignored and _layout keeps its old value; _layout is
                // set only after the layout loads, and Request stays idle while it is empty.
                if (File.Exists(value))
                {
                    using (FileStream stream = new FileStream(value, FileMode.Open))
                    {

                        this.grdxTotalTradePrice.GridEXObject.LoadLayoutFile(stream);
                        _layout = value;
                        TALRANIA.Net.CustomizedControl.ColoringGridEx.Form351SetColor((TALRANIA.LayoutTools.GridEXAdv)this.grdxTotalTradePrice);
                    }
                }
            }
        }

        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public void DestroyEvents()
        {
            // The timer is stopped and the tick handler unhooked before saving, so no further
            // requests start from ticks.
            timer.Enabled = false;
            timer.Tick -= new System.EventHandler(this.Timer_Tick);

            if (!Program.IsSaveGrid) return;
            if (string.IsNullOrEmpty(_layout)) return;
            // FileMode.Create overwrites the layout file with the grid's current layout.
            using (FileStream stream = new FileStream(_layout, FileMode.Create))
            {
                this.grdxTotalTradePrice.GridEXObject.SaveLayoutFile(stream);
            }
        }

        private void TradeBook_Load(object sender, EventArgs e)
        {
            // The fields are written directly, bypassing the setters, so loading sends no request.
            _dtpStart = Program.ServerDateTime;
            _dtpdtpEnd = Program.ServerDateTime;
            timer.Tick += new System.EventHandler(this.Timer_Tick);
            timer.Interval = Program.IntervalTimerIntrday;
            // The timer runs only if Intraday.CheckUrl accepts the intraday server address.
            timer.Enabled = Intraday.CheckUrl(Program.ServerIntraday);
        }

        void Request()
        {

            if (string.IsNullOrEmpty(_stockcode)) return;
            if (string.IsNullOrEmpty(_layout)) return;

            // Marks a request in flight; Result sets the flag back when the reply comes.
            isRequest = false;

            // On a new stock the grid is cleared and close price and lot size are reloaded before
            // the first request; LastStockID starts empty, so the first non-empty code takes this
            // path.
            if (this._stockcode != LastStockID)
            {
                Intraday.ClearGrid(grdxTotalTradePrice);
                LastStockID = this._stockcode;
                ClosePrice = Program.DSetTALRANIA.GetClosePrice(this._stockcode);
                LotSize = Program.DSetTALRANIA.GetLotSize(this._stockcode);
                timer.Start();
            }
            var json = new Intraday.HttpWebRequestState<Intraday.TotalTradeAtPrice[]>();

            // Both dates go as yyyy-MM-dd text, so the server receives whole days.
            string req = "{\"stockId\": \"" + _stockcode + "\",\"dateFrom\": \"" + _dtpStart.ToString("yyyy-MM-dd") + "\",\"dateTo\": \"" + _dtpdtpEnd.ToString("yyyy-MM-dd") + "\"}";
            json.StartRequestJson(
                Program.ServerIntraday + "TradeVolumeByPrice",
                Result,
                "POST",
                req
             );
        }

        void Result(Intraday.TotalTradeAtPrice[] dt)
        {

            // A null reply ends the request as well, so ticks go on re-requesting.
            if (dt == null) { isRequest = true; return; }
            foreach(var d in dt)
            {
                d.ClosePrice = ClosePrice;
                // Volumes become lot counts: a BuyVolume of 2500 with LotSize 100 gives 25 lots,
                // and zero or negative volume gives 0.
                d.BuyLot = d.BuyVolume > 0 ? d.BuyVolume / LotSize : 0;
                d.SellLot = d.SellVolume > 0 ? d.SellVolume / LotSize : 0;
                d.Lot = d.Volume > 0 ? d.Volume / LotSize : 0;
            }
            // Binding replaces the grid's rows with this reply.
            grdxTotalTradePrice.DataSource = dt;

            isRequest = true;
        }

        private string LastStockID = string.Empty;
        double ClosePrice;
        /// <summary>
        /// Default of 100 until Request loads the stock's own lot size.
        /// </summary>
        double LotSize=100;
        /// <summary>
        /// True once the last request's reply has arrived; starts false.
        /// </summary>
        bool isRequest;

        void Timer_Tick(object sender, EventArgs e)
        {
            // Turning off auto-request stops the timer; it starts again only when Request sees a
            // new stock.
            if (!Program.AutoRequestIntrday)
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
