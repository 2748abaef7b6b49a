/*
 * Builds the request URLs for the intraday pages. The base class gives the colour query string,
 * six hex digits per colour. Each subclass prepends Source, a page name and its own arguments,
 * then appends the colours after an ampersand. A subclass returns an empty string when required
 * values are missing, which Connect takes as a reason not to fetch.
 */
using System.Text;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl {
    public class IntradayParam {
        /// <summary>
        /// Defaults are a black background, white text, yellow for unchanged prices, lime for
        /// rising ones and red for falling ones.
        /// </summary>
        public IntradayParam() {
            BackColor = Color.Black;
            ForeColor = Color.White;
            PriceEqualColor = Color.Yellow;
            PriceUpColor = Color.Lime;
            PriceDownColor = Color.Red;
        }
        public string Source { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color PriceEqualColor { get; set; }
        public Color PriceUpColor { get; set; }
        public Color PriceDownColor { get; set; }
        /// <summary>
        /// With the default colours this gives
        /// CLBG=000000&amp;CLFG=ffffff&amp;CLP=ffff00&amp;CLPUP=00ff00&amp;CLPDN=ff0000.
        /// </summary>
        public virtual string CreateParam() {
            var bld = new StringBuilder();
            bld.Append("CLBG=" + this.BackColor.ToArgb().ToString("x8").Substring(2));
            bld.Append("&CLFG=" + this.ForeColor.ToArgb().ToString("x8").Substring(2));
            bld.Append("&CLP=" + this.PriceEqualColor.ToArgb().ToString("x8").Substring(2));
            bld.Append("&CLPUP=" + this.PriceUpColor.ToArgb().ToString("x8").Substring(2));
            bld.Append("&CLPDN=" + this.PriceDownColor.ToArgb().ToString("x8").Substring(2));
            return bld.ToString();
        }
    }
    public class TradeListParam : IntradayParam {
        /// <summary>
        /// StockCode starts empty, so CreateParam returns an empty string until a code is set;
        /// Start defaults to 0.
        /// </summary>
        public TradeListParam() {
            StockCode = "";
            RecordPerPage = 30;
        }
        public string StockCode { get; set;}
        public int RecordPerPage { get; set;}
        public int Start { get; set; }
        /// <summary>
        /// For example, StockCode ABC with the defaults gives Source, then
        /// frmTradeList?stock=ABC&amp;start=0&amp;count=30&amp;, then the colour string.
        /// </summary>
        public override string CreateParam() {
            if(string.IsNullOrEmpty(StockCode)) { 
                return "";
            }
            var bld = new StringBuilder();
            bld.Append(this.Source);
            bld.Append("frmTradeList?");
            bld.Append("stock=" + StockCode);
            bld.Append("&start=" + Start.ToString());
            bld.Append("&count=" + RecordPerPage.ToString());
            var res = bld.ToString() + "&" + base.CreateParam();
            return res;
        }
    }
    public class TotalVolByPriceParam : IntradayParam {
        public string StockCode { get; set;}
        public TotalVolByPriceParam() {
            StockCode = "";
        }
        public override string CreateParam() {
            if (string.IsNullOrEmpty(StockCode)) {
                return "";
            }
            var bld = new StringBuilder();
            bld.Append(this.Source);
            bld.Append("frmTotalTradeByPrice?");
            bld.Append("stock=" + StockCode);
            var res = bld.ToString() + "&" + base.CreateParam();
            return res;
        }
    }
    public class OrderTrackingParam : IntradayParam {
        public string StockCode { get; set;}
        public double OnPrice { get; set;}
        public string[] Moids { get; set; }
        public OrderTrackingParam() {
            StockCode = "";
            OnPrice = 0;
        }
        /// <summary>
        /// Both a stock code and a non-zero price are required. OnPrice is written with
        /// double.ToString, so its format follows the current culture.
        /// </summary>
        public override string CreateParam() {
            if (string.IsNullOrEmpty(StockCode)) {
                return "";
            }
            if (OnPrice == 0) {
                return "";
            }
            var bld = new StringBuilder();
            bld.Append(this.Source);
            bld.Append("frmOrderTracking?");
            bld.Append("stock=" + StockCode);
            bld.Append("&price=" + OnPrice.ToString());
            // Moids are joined with plus signs, so 1 and 2 give moids=1+2; the argument is left
            // out when there are none.
            if (Moids != null && Moids.Length > 0) {
                bld.Append("&moids=" + string.Join("+", Moids));
            }
            var res = bld.ToString() + "&" + base.CreateParam();
            return res;
        }
    }
    public class NetBuySellParam : IntradayParam {
        public string StockCode { get; set;}
        public string BrokerCode { get; set; }
        public NetBuySellParam() {
            StockCode = "";
            BrokerCode = "";
        }
        public override string CreateParam() {
            // Either code is enough. With both, the query is stock=...&broker=...; with only a
            // broker, it is broker=....
            if (string.IsNullOrEmpty(StockCode) && string.IsNullOrEmpty(BrokerCode)) {
                return "";
            }
            var bld = new StringBuilder();
            bld.Append(this.Source);
            bld.Append("frmTradeSummary?");
            if (!string.IsNullOrEmpty(StockCode)) {
                bld.Append("stock=" + StockCode);
                if (!string.IsNullOrEmpty(BrokerCode)) {
                    bld.Append("&broker=" + BrokerCode);
                }
            } else {
                bld.Append("broker=" + BrokerCode);
            }
            var res = bld.ToString() + "&" + base.CreateParam();
            return res;
        }
    }

}
