/*
 * Declares Intraday's web-facing pieces: the server addresses, a generic helper that runs one HTTP
 * request on a BackgroundWorker and hands the response to a callback, and data classes for market
 * summaries, trades, orders and order tracking. A caller creates an HttpWebRequestState<T> and
 * calls StartRequestJson or StartRequestPlain with a callback. The request then runs off the
 * calling thread, and on completion the body is either deserialized into T with Newtonsoft.Json or
 * passed through as a string. Several classes expose derived properties with empty setters. These
 * compute names, colours and totals on each read from the shared Program.DSetTALRANIA tables or
 * from the helpers in Intraday.cs.
 */
using TALRANIA.ProtocolFraming;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using static TALRANIA.Net.Data.S21DSet;
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.IO;
using TALRANIA.Net;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Unit = TALRANIA.Net.Data.S21DSet.UnitRow;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net
{
    public partial class Intraday
    {
        #region Const
        public static string ServerDev = "http://203.0.113.10:7777/";
        /// <summary>
        /// Uses the WebServer setting when it is non-empty and otherwise falls back to a fixed
        /// default. It is evaluated once, when the class is first initialised.
        /// </summary>
        public static string Server = string.IsNullOrEmpty(Properties.Settings.Default.WebServer) ? "http://203.0.113.11:7777/" : Properties.Settings.Default.WebServer;
        #endregion
        /// <summary>
        /// Each instance holds a single callback and a single result mode. The completion handler
        /// uses whichever values the last Start call set, so one instance should carry one request
        /// at a time.
        /// </summary>
        public class HttpWebRequestState<T>
        {
            /// <summary>
            /// Assigned on the worker thread inside DoWork, so it is only set once the background
            /// work has started.
            /// </summary>
            public HttpWebRequest Request;
            public delegate void CallbackResult(T result);
            CallbackResult cbResult;
            /// <summary>
            /// Chooses the completion path: JSON deserialization into T when true, pass-through of
            /// the raw text when false.
            /// </summary>
            bool isJsonResult;

            /// <summary>
            /// Shared by both public entry points. It stores the callback, then queues the HTTP
            /// exchange on a BackgroundWorker whose completion handler delivers the result.
            /// </summary>
            private void startRequest(string url, CallbackResult cb, String methode, String payload = "", String contentType = "text/plain")
            {
                // This try only covers creating and starting the worker. Exceptions thrown inside
                // DoWork are captured by the BackgroundWorker and surface in
                // Worker_RunWorkerCompleted instead.
                try
                {
                    cbResult = cb;
                    var worker = new BackgroundWorker();
                    worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                    worker.DoWork += (sender, e) =>
                    {
                        Request = (HttpWebRequest)WebRequest.Create(url);
                        Request.ContentType = contentType;

                        // ServicePointManager settings are process-wide, so these protocol and
                        // certificate rules also apply to every other connection the process opens
                        // afterwards.
                        ServicePointManager.SecurityProtocol =
                          SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                        ServicePointManager.ServerCertificateValidationCallback =
                            new RemoteCertificateValidationCallback(
                                   delegate (object sender2, X509Certificate cert, X509Chain chain, SslPolicyErrors sslError)
                                   {
                                       // A server certificate is accepted only when the platform
                                       // reported no policy errors for it.
                                       return sslError == SslPolicyErrors.None;
                                   }
                            );

                        Request.Method = methode; // "POST"

                        // Only POST writes the payload as a request body; GET and any other method
                        // send no body.
                        if (methode == "POST")
                        {
                            StreamWriter streamWriter = new StreamWriter(Request.GetRequestStream());
                            streamWriter.Write(payload);
                            // Disposing the writer flushes the payload to the request stream
                            // before GetResponse is called.
                            streamWriter.Dispose();
                        }

                        WebResponse Response = Request.GetResponse();
                        using (var Reader = new StreamReader(Response.GetResponseStream()))
                        {
                            string s = Reader.ReadToEnd();
                            // The whole response body becomes the worker's result string, which
                            // the completion handler then inspects.
                            e.Result = s;
                        }
                        Response.Close();
                    };
                    worker.RunWorkerAsync(5000);

                }
                catch (Exception exc)
                {
                    Console.WriteLine("[IntrD] startRequest Exception " + exc.Message);
                    Console.WriteLine(exc.StackTrace);
                }
            }
            /// <summary>
            /// Marks the result as plain text, so the callback fires only when T is string. A null
            /// payload is normalised to an empty string.
            /// </summary>
            public void StartRequestPlain(string url, CallbackResult cb, String methode = "GET", string payload = "")
            {
                if (string.IsNullOrEmpty(payload))
                {
                    payload = "";
                }
                isJsonResult = false;
                startRequest(url, cb, methode, payload, "application/json");
            }
            /// <summary>
            /// An empty or null payload becomes "{}", so a POST always sends a JSON object. The
            /// result is deserialized into T before the callback runs.
            /// </summary>
            public void StartRequestJson(string url, CallbackResult cb, String methode = "GET", String payload = "")
            {
                if (string.IsNullOrEmpty(payload))
                {
                    payload = "{}";
                }
                isJsonResult = true;
                startRequest(url, cb, methode, payload, "application/json");
            }

            /// <summary>
            /// Raised by BackgroundWorker on the synchronisation context that started it, typically
            /// the UI thread. If the worker threw, reading e.Result rethrows that failure into the
            /// outer catch, where it is logged and no callback is made.
            /// </summary>
            private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                try
                {
                    // Any response body containing the text "ERROR" is dropped without calling the
                    // callback.
                    if (e.Result.ToString().Contains("ERROR"))
                    {
                        return;
                    }

                    if (isJsonResult)
                    {
                        try
                        {
                            // A body that cannot be deserialized into T is swallowed by the inner
                            // catch, so the callback is simply never invoked.
                            cbResult(JsonConvert.DeserializeObject<T>((String)e.Result));
                        }
                        catch { }
                    }
                    else
                    {
                        // For any T other than string, the plain path ends here with no callback.
                        if (typeof(T) == typeof(string))
                        {
                            T tmp = (T)Convert.ChangeType(e.Result, typeof(T));
                            cbResult(tmp);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine("[IntrD] RunWorker Completion Exception " + exc.Message);
                    Console.WriteLine(exc.StackTrace);
                }
            }
        }
        /// <summary>
        /// One row per board. BoardCode selects the display name through GetBoradName, so
        /// "TYPEORDING" reads as the negotiated board and an unknown code reads as an empty name.
        /// </summary>
        public class MarketSummary
        {
            public string BoardCode { get; set; }
            /// <summary>
            /// The name is derived from BoardCode each time it is read. Assigning to it has no
            /// effect.
            /// </summary>
            public string BoardName { get { return GetBoradName(BoardCode); } set { } }
            public double Frequency { get; set; }
            public double Volume { get; set; }
            public double Value { get; set; }
        }

        /// <summary>
        /// Carries the same fields as MarketSummary, but BoardName is an ordinary settable value
        /// rather than one derived from the code.
        /// </summary>
        public class MarketSummaryView
        {
            public string BoardCode { get; set; }
            public string BoardName { get; set; }
            public double Frequency { get; set; }
            public double Volume { get; set; }
            public double Value { get; set; }
        }

        /// <summary>
        /// The RG, NG and TN suffixes match the three board codes that GetBoradName maps.
        /// </summary>
        public class StockMarketSummary
        {
            public DateTime Stamp { get; set; }
            public double FrequencyRG { get; set; }
            public double VolumeRG { get; set; }
            public double ValueRG { get; set; }
            public double FrequencyNG { get; set; }
            public double VolumeNG { get; set; }
            public double ValueNG { get; set; }
            public double FrequencyTN { get; set; }
            public double VolumeTN { get; set; }
            public double ValueTN { get; set; }
        }

        public class Ohlc
        {
            public DateTime Stamp { get; set; }
            public string StockCode { get; set; }
            public double Open { get; set; }
            public double High { get; set; }
            public double Low { get; set; }
            public double Close { get; set; }
            public double Volume { get; set; }
            public double Value { get; set; }
            public double Frequency { get; set; }
        }
        public class BrokerList
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Status { get; set; }
        }
        /// <summary>
        /// Identifies each bar by its hour and minute only, with no date attached.
        /// </summary>
        public class MinuteOHLC
        {
            public int AtHour { get; set; }
            public int AtMinute { get; set; }
            public double Open { get; set; }
            public double High { get; set; }
            public double Low { get; set; }
            public double Close { get; set; }
            public double Vol { get; set; }
            public double Freq { get; set; }
            public double Val { get; set; }
        }
        public class MarketTrade
        {
            public int SeqNumber { get; set; }
            public DateTime TradeHour { get; set; }
            public int TradeMinute { get; set; }
            public int TradeSecond { get; set; }
            public long TradeId { get; set; }
            public double Price { get; set; }
            public double Volume { get; set; }
            public string Buyer { get; set; }
            public string Seller { get; set; }
            public char BuyerType { get; set; }
            public char SellerType { get; set; }
            public long buyerOrderNumber { get; set; }
            public long SellerOrderNumber { get; set; }
            public double version { get; set; }
            /// <summary>
            /// Colours are looked up from the broker table on every read. The setter ignores
            /// any assignment.
            /// </summary>
            public string BuyerColor { get { return GetBrokerColor(Buyer); } set { } }
            /// <summary>
            /// Read in the same way as BuyerColor, with "+" and "-" stripped from the seller code
            /// before the lookup.
            /// </summary>
            public string SellerColor { get { return GetBrokerColor(Seller); } set { } }
            public double Lot { get; set; }
            public double ClosePrice { get; set; }

        }

        public class TradeData
        {
            public string StockId { get; set; }
            public string BoardId { get; set; }
            public string TradeTime { get; set; }
            public long TradeNumber { get; set; }

            public double Price { get; set; }
            public double Volume { get; set; }
            public string Buyer { get; set; }
            public string Seller { get; set; }
            public string BuyerType { get; set; }
            public string SellerType { get; set; }
            public long BuyerOrderNumber { get; set; }
            public long SellerOrderNumber { get; set; }
            public double Change { get; set; }
            public double Average { get; set; }
            public int version { get; set; }
            /// <summary>
            /// Derived on each read through GetBrokerColor, like the colours on MarketTrade.
            /// Assignments are ignored.
            /// </summary>
            public string BuyerColor { get { return GetBrokerColor(Buyer); } set { } }
            public string SellerColor { get { return GetBrokerColor(Seller); } set { } }
            public double Lot { get; set; }
            public double ClosePrice { get; set; }
        }

        public class TotalTradeAtPrice
        {
            public double Price { get; set; }
            public double BuyFrequency { get; set; }
            public double BuyVolume { get; set; }
            public double BuyValue { get; set; }

            public double SellFrequency { get; set; }
            public double SellVolume { get; set; }
            public double SellValue { get; set; }

            /// <summary>
            /// The totals are buy plus sell. Assigning to Volume, Value or Frequency has no
            /// effect.
            /// </summary>
            public double Volume { get { return BuyVolume + SellVolume; } set { } }
            public double Value { get { return BuyValue + SellValue; } set { } }
            public double Frequency { get { return BuyFrequency + SellFrequency; } set { } }
            public double BuyLot { get; set; }
            public double SellLot { get; set; }
            public double Lot { get; set; }

            public double ClosePrice { get; set; }
            public double Version { get; set; }

        }
        public class MarketOrder
        {
            public int SeqNumber { get; set; }
            public long MarketOrderID { get; set; }
            public double Volume { get; set; }
            public double Balance { get; set; }
            public string InvestorType { get; set; }
            public string OrderTime { get; set; }
            /// <summary>
            /// Parses the six-digit OrderTime on every read. For example "093015" gives 09:30:15 on
            /// the current date. A null or differently shaped string throws when the property is
            /// read.
            /// </summary>
            public DateTime OrderTimeView { get { return DateTime.ParseExact(OrderTime, "HHmmss", System.Globalization.CultureInfo.InvariantCulture); } set { } }
            public string Status { get; set; }
            public string StockCode { get; set; }
            public string Boardcode { get; set; }
            public string Brokercode { get; set; }
            public string OrderCommand { get; set; }
            public double Price { get; set; }
            public double version { get; set; }
            public double ClosePrice { get; set; }
        }

        public class TradeSummary
        {
            public string Stamp { get; set; }
            public string BrokerCode { get; set; }
            public string SecurityCode { get; set; }
            public int BuyFrequency { get; set; }
            public double BuyVolume { get; set; }
            public double BuyValue { get; set; }
            public double BuyAverage { get; set; }
            public int SellFrequency { get; set; }
            public double SellVolume { get; set; }
            public double SellValue { get; set; }
            public double SellAverage { get; set; }
            public double NetVolume { get; set; }
            public double NetValue { get; set; }
            public double NetAverage { get; set; }
            /// <summary>
            /// Totals are buy plus sell, for example 3 buys and 2 sells give 5. Assigning to these
            /// properties has no effect.
            /// </summary>
            public double Frequency { get { return BuyFrequency + SellFrequency; } set { } }
            public double Volume { get { return BuyVolume + SellVolume; } set { } }
            public double Value { get { return BuyValue + SellValue; } set { } }
            public string Type { get; set; }
            public string BuyBoard { get; set; }
            public string SellBoard { get; set; }
            public double BuyLot { get; set; }
            public double SellLot { get; set; }
            public double Lot { get; set; }
            public double NetLot { get; set; }
            /// <summary>
            /// Prefers the security code. A row with an empty SecurityCode and BrokerCode "AB"
            /// therefore reads as "AB".
            /// </summary>
            public string Code { get { return (String.IsNullOrEmpty(this.SecurityCode) ? this.BrokerCode : this.SecurityCode); } set { } }
            /// <summary>
            /// Resolved on each read. A security code is looked up in the Stock table, upper-cased
            /// and with single quotes doubled for the Select filter. Otherwise the broker code has
            /// "+" and "-" removed before the Broker table lookup. No match gives an empty string.
            /// </summary>
            public string Name
            {
                get
                {
                    string Ret = "";
                    if (!String.IsNullOrEmpty(this.SecurityCode))
                    {
                        StockRow[] Rows = (StockRow[])Program.DSetTALRANIA.Stock.Select("StockID='" + SecurityCode.ToUpper().Replace("'", "''") + "'");
                        if (Rows.Length > 0 && Rows != null)
                        {
                            Ret = Rows[0].StockName;
                        }
                    }
                    else if (!String.IsNullOrEmpty(this.BrokerCode))
                    {
                        BrokerRow[] Rows = (BrokerRow[])Program.DSetTALRANIA.Broker.Select("BrokerID='" + BrokerCode.ToUpper().Replace("+", "").Replace("-", "").Replace("'", "''") + "'");
                        if (Rows.Length > 0 && Rows != null)
                        {
                            Ret = Rows[0].BrokerName;
                        }
                    }
                    return Ret;
                }
                set
                {
                    this.Name = value;
                }
            }
            /// <summary>
            /// Broker rows take the broker's colour from GetBrokerColor. Stock rows take the
            /// sector-based colour from GetStockColor.
            /// </summary>
            public string ColorCode
            {
                get
                {
                    if (string.IsNullOrEmpty(this.SecurityCode))
                    {
                        return GetBrokerColor(this.BrokerCode);
                    }
                    else
                    {
                        return GetStockColor(this.SecurityCode);
                    }
                }
                set
                {
                    this.ColorCode = value;
                }
            }
            /// <summary>
            /// Without a security code the row reads as "All". A code longer than four characters
            /// ending in "G" reads as "NG", so "ABCDG" is NG while "ABCG" stays RG.
            /// </summary>
            public string Board
            {
                get
                {
                    if (string.IsNullOrEmpty(this.SecurityCode))
                    {
                        return "All";
                    }
                    else
                    {
                        if (this.SecurityCode.Length > 4 && this.SecurityCode.EndsWith("G"))
                        {
                            return "NG";
                        }
                        else
                        {
                            return "RG";
                        }

                    }
                }
                set
                {
                    this.Board = value;
                }
            }
        }

        public class StockSummaryRemarks
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Remarks2 { get; set; }
            /// <summary>
            /// Recomputed from Remarks2 by Program.GetRemarkNotasiKhusus on every read.
            /// </summary>
            public string Note { get { return Program.GetRemarkNotasiKhusus(this.Remarks2); } set { } }
        }
        public class ListAllBroker
        {
            public string Brokerid { get; set; }
            public bool Lokal { get; set; }
            public string License { get; set; }
            /// <summary>
            /// "D" for local brokers and "F" for non-local ones. A local broker whose License
            /// contains the underwriter phrase becomes "U", while a non-local one with that licence
            /// stays "F". A null License throws when the property is read.
            /// </summary>
            public string BrokerType
            {
                get
                {
                    string ret = "D";
                    if (!Lokal)
                    {
                        ret = "F";
                    }
                    if (License.Contains("Penjamin Emisi Efek") && Lokal)
                    {
                        ret = "U";
                    }
                    return ret;
                }
                set { }
            }
        }

        /// <summary>
        /// Filled by the JSON deserialization in WebConsole_GetOrderTrack, one entry in data per
        /// order at the tracked price.
        /// </summary>
        public class OrderTrack
        {
            public string stockID { get; set; }
            public string side { get; set; }
            public double price { get; set; }
            public List<ListOrder> data { get; set; }
            public double cumVol { get; set; }
            public double cumVal { get; set; }
            public double cumOrds { get; set; }
        }
        public class ListOrder
        {
            public string orderID { get; set; }
            public double volume { get; set; }
            public double outstanding { get; set; }
            public double index { get; set; }
            public string orderTime { get; set; }
            public string investorType { get; set; }
            public string linkedOrderNumber { get; set; }

        }
        /// <summary>
        /// Holds per-order queue position, filled volume and running queue totals alongside the
        /// fields that ListOrder receives.
        /// </summary>
        public class ListOrderView
        {
            public int queue { get; set; }
            public string orderID { get; set; }
            public double volume { get; set; }
            public double done { get; set; }
            public double outstanding { get; set; }
            public double queueVolume { get; set; }
            public double queueValue { get; set; }
            public string orderTime { get; set; }
            public string investorType { get; set; }
            public string LastorderID { get; set; }
        }
    }
}
