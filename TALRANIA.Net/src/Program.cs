/*
 * Starts and runs a Windows Forms trading client and holds the state its forms share. Main fixes
 * the number format, handles a second running instance and the setting and uninstall arguments,
 * then loadStaticObjects builds the settings, one shared socket, the dataset and three
 * communicators that queue into it, and copies default files into Temps and Layouts. A state loop
 * in Main then walks from connecting through login to running, pumping window messages and
 * draining the dataset's queues while a second thread drains trades. Web callbacks fill shared
 * dictionaries and watchlists; static events broadcast font, theme, PIN and connection changes.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Common;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using TALRANIA.Net.Traders;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.SecureMultiSocket;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace TALRANIA.Net
{
    static class Program
    {
        /// <summary>
        /// The one socket that every communicator, the password manager and the dataset share.
        /// createAllComm builds it, Main's state loop connects it to servers[idxServer], and
        /// destroyStaticObjects disposes it after the communicators that were initialized on it.
        /// </summary>
        public static SecureClientSocket AllComm;
        /// <summary>
        /// Each communicator is created in loadStaticObjects, initialized on AllComm and given
        /// DSetTALRANIA as its data queue, so incoming data from every channel lands in the one
        /// dataset.
        /// </summary>
        public static RTCommunication RTradeComm;
        public static IqpCommunication IqpInfoComm;
        public static MICommunication MInfoComm;

        /// <summary>
        /// The shared dataset. loadStaticObjects creates it before loadStockLocal fills it, and
        /// Main's loops call its ProcessQueue and ProcessCommand methods to apply what the
        /// communicators queued.
        /// </summary>
        public static S21DSet DSetTALRANIA;
        /// <summary>
        /// Points at Settings.Default once loadStaticObjects has run. createAllComm reads UseSSL
        /// and UseUdp from it, so it must be set before the socket is built.
        /// </summary>
        public static Settings AppConfig;

        public static string OrderId;
        public static string BuySell;
        public static string Board = "";

        public static int StatusUser;
        public static int StatusUserArms = 0;
        public static int InterestingLiveTrade = 0;
        /// <summary>
        /// Polled by Main. During login it triggers Application.Restart; during the run state it
        /// closes the forms and starts a new process with RestartParameter as its arguments.
        /// </summary>
        public static bool RestartRequest = false;
        public static string RestartParameter = "";
        public static Form LastActiveForm;

        /// <summary>
        /// The logon form is created in the start state, shown while connecting and disposed when
        /// the login loop ends. The main form is created when the run state begins and is disposed
        /// after the trade thread stops.
        /// </summary>
        public static FormLogOn AppFrmLogin;
        public static FormMain AppFrmMain;

        public static string dragStockID = "";
        public static string Limit = "0";
        public static string Balance = "0";
        public static double dragPrice = 0;
        public static double dropPrice = 0;
        public static string ColPos = "";
        public static string OrderBookClickPrice = "0";

        /// <summary>
        /// The executable's directory with a trailing separator, so file and folder names can be
        /// appended directly. LayoutsPath and TempsPath build on it, and PathTheme builds on
        /// TempsPath.
        /// </summary>
        public static string DynamicFolder = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
        public static string LayoutsPath = DynamicFolder + @"Layouts" + Path.DirectorySeparatorChar;
        public static string TempsPath = DynamicFolder + @"Temps" + Path.DirectorySeparatorChar;

        public static string BrokerID = "S-Trade";
        public static string Url = "https://br.trading.example/";

        /// <summary>
        /// Base addresses for web requests. GetUrlBroker recomputes both from UrlAB, and
        /// AddAllStockWeb appends "StockSummaryRemarks" to ServerWeb.
        /// </summary>
        public static string ServerWeb = UrlAB + "WebConsole/Intraday/";
        public static string ServerIntraday = UrlAB + "Intraday/";

        /// <summary>
        /// Base address on which every web request in this class is built. GetUrlBroker sets it
        /// from the broker code, or from the WebServer setting when that is filled.
        /// </summary>
        public static string UrlAB = "https://trading.example/";

        public static List<LinkStocks> ListFormStock = new List<LinkStocks>();
        public static List<Msg> ListMsg = new List<Msg>();
        public static int[] OutofMDI;
        /// <summary>
        /// Upper bound per part that GetSplitRandom uses when it is given no positive MaxRange.
        /// </summary>
        public static int MaxLotPerOrder = 50000;
        public static string ServersCustom = "";

        public static string CurrentIPAddress = "";
        public static DateTime ServerDateTime = DateTime.Now;
        public static int IntervalTimerIntrday = 2000;
        public static bool AutoRequestIntrday = false;

        //Workspace
        public static int LastWorkspace = 1;
        #region User Config
        //Login
        public static string AllLastStockID = "AALI";
        public static int ClientIDSelectedIndex = 0;
        public static string ClientPriority = "";
        /// <summary>
        /// Stored as ClientIDSort in Setting.Cfg by SaveSetting and read back by DefaultSetting.
        /// </summary>
        public static int isClientIDSort = 0;
        #endregion

        /// <summary>
        /// Persisted as IdleTime in Setting.Cfg. DefaultSetting replaces this initial value when
        /// the file holds settings.
        /// </summary>
        public static int TimeIdle = 15;

        /// <summary>
        /// Order and display options persisted through Setting.Cfg. These initial values apply
        /// until DefaultSetting reads a stored file, and SaveSetting writes the current values
        /// back.
        /// </summary>
        public static bool IsAutoPrice = true;
        public static bool IsConfimOrder = true;
        public static bool IsEnableMessage = true;
        public static bool IsEnableBrowser = true;
        public static bool IsSaveGrid = false;
        public static bool isAutoSaveWs = false;
        public static bool isSoundOrder = true;
        public static bool isFastOrder = true;
        public static bool isExitOrder = true;

        //Font Config
        public static FontChangedEventArgs CurrentFontSetting;

        //Themes Config
        public static List<ThemesColourProperty> ThemesList = new List<ThemesColourProperty>();
        /// <summary>
        /// The theme the forms draw with. ReadXMLColorThemes or setDefaultThemeColor replace it
        /// with a member of ThemesList.
        /// </summary>
        public static ThemesColourProperty SelectedThemesColor = new ThemesColourProperty();

        /// <summary>
        /// The two intraday addresses under the default base. They are kept apart from
        /// ServerIntraday and ServerWeb, which GetUrlBroker changes.
        /// </summary>
        public static string defaultWebServerIntraday = "https://trading.example/Intraday/";
        public static string defaultWebConsoleIntraday = "https://trading.example/WebConsole/Intraday/";
        /// <summary>
        /// Main sets eStLogoff before the state loop starts.
        /// </summary>
        public enum ePINState
        {
            eStLogin = 0,
            eStLogoff = 1
        };
        /// <summary>Tags of the menu items that the order list (Form200) handles itself.</summary>
        public enum EnMenu
        {
            FormMarket_Amend = 11,
            FormOrderBook_Amend = 12,
            FormOderList_Unselect = 21
        };
        /// <summary>
        /// Main itself moves from eStStart to eStConnecting and, once AllComm is connected, to
        /// eStLogin. Leaving eStLogin and eStRun is not done in Main; its loops wait for that
        /// change, and the outer loop ends at eStStop.
        /// </summary>
        public enum eProgramState
        {
            eStStart = 0,
            eStConnecting = 1,
            eStLogin = 2,
            eStRun = 3,
            eStStop = 4
        };
        /// <summary>
        /// Copied from sServers and sPorts after makeSureServers; the two arrays are paired by
        /// index. idxServer picks the pair Main connects to and is advanced when a connection does
        /// not come up in time.
        /// </summary>
        public static string[] servers;
        public static int[] ports;
        public static int idxServer = 0;
        public static eProgramState ProgramState;
        public static ePINState PINState;

        /// <summary>
        /// These make the board and stock requests in AllComm_OnConnected happen once per process.
        /// Both are only ever set to true, so reconnects just forward the event.
        /// </summary>
        private static Boolean has_raw_data;
        private static Boolean hasAskForDataBefore = false;

        /// <summary>
        /// Parallel arrays: ListRegionalName[i] is the display name for ListRegional[i], with 24
        /// entries in each. An edit to one must be mirrored in the other at the same position.
        /// </summary>
        public static String[] ListRegional = new String[] { "-399106.SZ", "-AORD", "-ATX", "-B66.SI", "-BSESN", "-DJI", "-FCHI", "-FTSE", "-GDAXI", "-GSPC", "-HSI", "-IIT", "-IXIC", "-KLSE", "-KS11", "-KS200", "-N225", "-SSEC", "-STI", "-STOXXE", "-TLK", "-TWII", "-YMZ09.CBT", "COMPOSITE" };
        public static String[] ListRegionalName = new String[] { "Shenzhen Composite", "All Ordinaries Australia", "ATX Vienna/Austria", "BLTA Singapore", "BSE 30 Bombay", "Dow Jones Industrial Average", "CAC 40 Paris", "FTSE 100 London", "DAX XETRA", "S&P 500 Index", "Hang Seng Hongkong", "ISAT-NYSE", "NASDAQ Composite", "KLSE Composite Kuala Lumpur", "Seoul Composite", "Kospi200", "Nikkei225 Osaka", "Shanghai Composite", "Straits Times Singapore", "DJ EURO STOXX 600", "TLKM-NYSE", "Taiwan Weighted", "DOW-FUT", "IHSG, Indonesia" };
        /// <summary>
        /// Same pairing for currency pairs: ListForexName[i] names ListForex[i], with 23 entries in
        /// each.
        /// </summary>
        public static String[] ListForex = new String[] { "AUD-IDR", "AUD-USD", "EUR-IDR", "EUR-USD", "GBP-IDR", "GBP-USD", "HKD-IDR", "JPY-IDR", "KRW-IDR", "NZD-IDR", "NZD-USD", "SGD-IDR", "THB-IDR", "USD-CAD", "USD-CNY", "USD-HKD", "USD-IDR", "USD-JPY", "USD-KRW", "USD-PHP", "USD-SGD", "USD-THB", "USD-TWD" };
        public static String[] ListForexName = new String[] { "Aus$ - Rp", "Aus - US$", "Euro - Rp", "Euro - US$", "Pound - Rp", "Pound - US$", "HK$ - Rp", "Yen - Rp", "Won - Rp", "NZ$ - Rp", "NZ$ - US$", "Sin$ - Rp", "Baht - Rp", "US$ - CAD", "US$ - Yuan", "US$ - HK$", "US$ - Rp", "US$ - Yen", "US$ - Won", "US$ - Peso", "US$ - Sin$", "US$ - Baht", "US$ - TW$" };
        /// <summary>
        /// Null until ResultAllStockIntraday receives a non-null array. A failed request keeps the
        /// previous array.
        /// </summary>
        public static Intraday.StockSummaryRemarks[] AllStockWeb = null;

        /// <summary>
        /// Theme file read by ReadXMLColorThemes. When it is absent, the two built-in themes are
        /// used.
        /// </summary>
        public static string PathTheme = TempsPath + "ThemesNeo.xml";

        /// <summary>
        /// Raised by SetChangeFont and InvokeThemeColorChanged with a fresh object as sender, so
        /// handlers cannot tell which caller raised them.
        /// </summary>
        public static event EventHandler<FontChangedEventArgs> OnFontChanged;
        public static event EventHandler<EventArgs> OnBaseThemeColorChanged;

        /// <summary>
        /// Chooses the web base address for a broker code and lets a non-empty WebServer setting
        /// override it. It then derives Url, ServerWeb and ServerIntraday and starts the initial
        /// data request. The parameter hides the static BrokerID field, so the field is not changed
        /// here. Example: an unknown code such as "ZZ" with an empty WebServer uses the default
        /// base, and ServerIntraday becomes that base plus "Intraday/".
        /// </summary>
        public static void GetUrlBroker(string BrokerID)
        {
            switch (BrokerID)
            {
                case "LH":
                    UrlAB = "https://lh.trading.example/";
                    break;
                case "MI":
                    UrlAB = "https://mi.trading.example/";
                    break;
                case "BR":
                    UrlAB = "https://br.trading.example/";
                    break;
                case "BB":
                    UrlAB = "https://bb.trading.example/";
                    break;
                case "PS":
                    UrlAB = "https://ps.trading.example/";
                    break;
                case "AH":
                    UrlAB = "http://ah.trading.example/";
                    break;
                default:
                    UrlAB = "https://trading.example/";
                    break;
            }
            // A configured WebServer wins over the broker mapping, whatever code was passed.
            if (!string.IsNullOrEmpty(Settings.Default.WebServer))
                UrlAB = Settings.Default.WebServer;

            // Every path above leaves UrlAB non-empty, so this block runs on each call, and each
            // call starts a new RequestInitialData.
            if (!string.IsNullOrEmpty(UrlAB))
            {
                Url = UrlAB;

                ServerWeb = UrlAB + "WebConsole/Intraday/";
                ServerIntraday = UrlAB + "Intraday/";
                RequestInitialData();
            }
        }
        /// <summary>
        /// Raises the font event and then the theme event, so font listeners see the new font
        /// before any theme refresh. The font is not stored in CurrentFontSetting here.
        /// </summary>
        public static void SetChangeFont(Font fontType)
        {
            if (OnFontChanged != null)
            {
                OnFontChanged(new object(), new FontChangedEventArgs(fontType));
            }
            if (OnBaseThemeColorChanged != null)
            {
                OnBaseThemeColorChanged(new object(), new EventArgs());
            }

        }

        /// <summary>
        /// Raises only the theme event, for colour changes that come without a font change.
        /// </summary>
        public static void InvokeThemeColorChanged()
        {
            if (OnBaseThemeColorChanged != null)
            {
                OnBaseThemeColorChanged(new object(), new EventArgs());
            }
        }

        public static event EventHandler<LoginPINDataEventArgs> OnLoginPIN;
        /// <summary>
        /// Passes the login PIN result to every subscriber; with none subscribed, nothing happens.
        /// </summary>
        public static void InvokeOnLoginPIN(Boolean status)
        {
            if (OnLoginPIN != null)
                OnLoginPIN(new object(), new LoginPINDataEventArgs(status));
        }

        /// <summary>
        /// Forms subscribe to these instead of to AllComm. The handlers below re-raise the socket's
        /// events with the socket's own sender and arguments.
        /// </summary>
        public static event EventHandler<ConnectedEventArgs> MarketCommConnected;
        public static event EventHandler<DisconnectedEventArgs> MarketCommDisconnected;
        /// <summary>
        /// Forwards the connect event to MarketCommConnected first. Then, on the first connect of
        /// the process, it asks for all boards and for all stocks from the cached revision.
        /// </summary>
        private static void AllComm_OnConnected(object sender, ConnectedEventArgs e)
        {
            if (MarketCommConnected != null)
                MarketCommConnected(sender, e);

            if (!has_raw_data)
            {
                // Revision comes from the first cached stock row, which loadStockLocal filled from
                // Stock.XML. With no cache it stays 0 and is passed to RequestAllStock as is.
                int Revision = 0;
                if (DSetTALRANIA.Stock.Rows.Count > 0)
                    Revision = ((S21DSet.StockRow)DSetTALRANIA.Stock.Rows[0] as S21DSet.StockRow).VersionRevision;

                if (!hasAskForDataBefore)
                {
                    hasAskForDataBefore = true;
                    RTradeComm.RequestAllBoard();
                    Trace.WriteLine("Revision FIRST = " + Revision.ToString());
                    RTradeComm.RequestAllStock(Revision, 0, "100");
                }

                // Set even when the request was already sent, so this whole block runs at most
                // once per process.
                has_raw_data = true;
            }
        }

        /// <summary>
        /// Fills the Broker and Stock tables from the XML caches in Temps, but only while each
        /// table is still empty, then mirrors every row into the Quote table through insertQuote.
        /// Brokers go in with close price "0" and no colour code; stocks go in with their cached
        /// close price and colour. loadStaticObjects calls this before makeSureTempsContent copies
        /// Broker.XML into Temps, so a Temps folder without that file gives no broker quotes on
        /// this start.
        /// </summary>
        private static void loadStockLocal()
        {
            if (File.Exists(TempsPath + "Broker.XML"))
            {
                if (DSetTALRANIA.Broker.Rows.Count <= 0)
                {
                    DSetTALRANIA.Broker.ReadXml(TempsPath + "Broker.XML");
                    // AcceptChanges marks the loaded broker rows unchanged, so they do not show as
                    // pending additions.
                    DSetTALRANIA.Broker.AcceptChanges();
                }
                if (DSetTALRANIA.Broker.Rows.Count > 0)
                {
                    for (int i = 0; i < DSetTALRANIA.Broker.Rows.Count; i++)
                    {
                        S21DSet.BrokerRow x = DSetTALRANIA.Broker.Rows[i] as S21DSet.BrokerRow;
                        insertQuote(x.BrokerID, x.BrokerName, "0", "");
                    }
                }
            }

            if (File.Exists(TempsPath + "Stock.XML"))
            {
                if (DSetTALRANIA.Stock.Rows.Count <= 0)
                {
                    DSetTALRANIA.Stock.ReadXml(TempsPath + "Stock.XML");
                }
                if (DSetTALRANIA.Stock.Rows.Count > 0)
                {
                    for (int i = 0; i < DSetTALRANIA.Stock.Rows.Count; i++)
                    {
                        S21DSet.StockRow x = DSetTALRANIA.Stock.Rows[i] as S21DSet.StockRow;
                        insertQuote(x.StockID, x.StockName, x.ClosePrice, x.Color);
                    }
                }
            }
        }
        /// <summary>
        /// Starts an asynchronous JSON request for the broker list; ResultAllBroker handles the
        /// reply.
        /// </summary>
        public static void AddAllBrokerWeb()
        {
            Intraday.HttpWebRequestState<Intraday.ListAllBroker[]> hwrs = new Intraday.HttpWebRequestState<Intraday.ListAllBroker[]>();
            hwrs.StartRequestJson("https://data.broker.example/ExtraData/xlsx/BROKER_FIXLIST", ResultAllBroker);
        }

        /// <summary>
        /// Merges the web broker list into the Broker table. A known broker gets its BrokerType
        /// updated; an unknown one is added with only its ID and type. Afterwards every broker row,
        /// cached or new, is pushed to insertQuote with BrokerType as its colour code, which
        /// overwrites Name and ColorCode on an existing quote. A null reply changes nothing.
        /// </summary>
        static void ResultAllBroker(Intraday.ListAllBroker[] data)
        {
            if (data == null) return;
            for (int i = 0; i < data.Length; i++)
            {
                S21DSet.BrokerRow x = S21DSet.Helper.Broker.GetBrokerID(data[i].Brokerid);
                if (x != null)
                {
                    x.BrokerType = data[i].BrokerType;
                }
                else
                {
                    // The add is wrapped so that one failing row is traced and the rest of the
                    // list is still merged.
                    S21DSet.BrokerRow sTock = DSetTALRANIA.Broker.NewBrokerRow();

                    sTock.BrokerID = data[i].Brokerid;
                    sTock.BrokerType = data[i].BrokerType;

                    try
                    {
                        DSetTALRANIA.Broker.AddBrokerRow(sTock);
                    }
                    catch (Exception err1)
                    {
                        Trace.WriteLineIf(true, err1.Message);
                        Trace.WriteLineIf(true, "Error Inserting Quote " + data[i].Brokerid);
                    }
                }
            }

            for (int i = 0; i < DSetTALRANIA.Broker.Rows.Count; i++)
            {
                S21DSet.BrokerRow x = DSetTALRANIA.Broker.Rows[i] as S21DSet.BrokerRow;
                insertQuote(x.BrokerID, x.BrokerName, "0", x.BrokerType);
            }
        }

        /// <summary>
        /// Requests the combined stock, broker and index data under "WebConsole/SL/dv" on the
        /// current base, so UrlAB must be set first, which GetUrlBroker does. ResultInitialData
        /// handles the reply.
        /// </summary>
        public static void RequestInitialData()
        {
            Intraday.HttpWebRequestState<WebConsoleData> hwrs = new Intraday.HttpWebRequestState<WebConsoleData>();
            string url = UrlAB + "WebConsole/SL/dv";
            hwrs.StartRequestJson(url, ResultInitialData);
        }

        /// <summary>
        /// Keyed by the code strings of the web reply. Each is null until the first reply, then
        /// replaced as a whole by each reply that carries that section.
        /// </summary>
        public static Dictionary<string, StockData> stockDictionary { get; set; }
        public static Dictionary<string, BrokerData> brokerDictionary { get; set; }
        public static Dictionary<string, IndexData> indexDictionary { get; set; }

        /// <summary>
        /// Shape of one entry in the stocks object of the initial data; ToObject fills it by
        /// matching property names against the JSON keys. UpdateStockApi reads name, rtStockType,
        /// lotSize, liquidity, the suspend and margin flags, syariahUntil, prev and remark2.
        /// </summary>
        public class StockData
        {
            public int nid { get; set; }
            public int ngNID { get; set; }
            public int tnNID { get; set; }
            public int rtNid { get; set; }
            public string name { get; set; }
            public double liquidity { get; set; }
            public string boardID { get; set; }
            public int lotSize { get; set; }
            public int ipoPrice { get; set; }
            public int basePrice { get; set; }
            public long sharesAmount { get; set; }
            public long listedShares { get; set; }
            public int availableForForeigners { get; set; }
            public string type { get; set; }
            public string status { get; set; }
            public string stockType { get; set; }
            public string rtStatus { get; set; }
            public string rtStockType { get; set; }
            public double exercisePrice { get; set; }
            public int prev { get; set; }
            public int last { get; set; }
            public int ltp { get; set; }
            public int lcl { get; set; }
            public int prev_tn { get; set; }
            public int last_tn { get; set; }
            public int prev_ng { get; set; }
            public int last_ng { get; set; }
            public bool suspendBuy { get; set; }
            public bool suspendSell { get; set; }
            public bool isMarginBack { get; set; }
            public int syariahUntil { get; set; }
            public string remark { get; set; }
            public string remark2 { get; set; }
        }
        /// <summary>
        /// One entry of the brokers object of the initial data.
        /// </summary>
        public class BrokerData
        {
            public int nid { get; set; }
            public string name { get; set; }
            public string securityStatus { get; set; }
        }
        /// <summary>
        /// One entry of the indices object of the initial data.
        /// </summary>
        public class IndexData
        {
            public int nid { get; set; }
            public string mcode { get; set; }
            public string mname { get; set; }
            public double close { get; set; }
            public double prev { get; set; }
            public long ls { get; set; }
            public long tls { get; set; }
        }
        /// <summary>
        /// Envelope of the initial data reply. ResultInitialData reads only c, which Json.NET
        /// leaves as a JObject because its declared type is object.
        /// </summary>
        public class WebConsoleData
        {
            public int d { get; set; }
            public int v { get; set; }
            public object c { get; set; }
        }
        /// <summary>
        /// Clears the three dictionaries, then replaces each with the matching section of c when
        /// that section is a JSON object. A section that is missing or not an object leaves that
        /// dictionary cleared but present, or null if it never existed. For example, a reply
        /// without "brokers" leaves brokerDictionary empty. Any exception, such as a value that
        /// will not convert, is swallowed, keeping whatever was assigned before it.
        /// </summary>
        static void ResultInitialData(WebConsoleData data)
        {
            try
            {
                if (data == null) return;
                if (stockDictionary != null) stockDictionary.Clear();
                if (brokerDictionary != null) brokerDictionary.Clear();
                if (indexDictionary != null) indexDictionary.Clear();
                if (data == null) return;
                // dynamic lets content.stocks read a property of the JObject by name. "as JObject"
                // turns a non-object value into null instead of throwing.
                dynamic content = data.c;
                if (content == null) return;
                JObject stocks_dictionary = content.stocks as JObject;
                JObject broker_dictionary = content.brokers as JObject;
                JObject index_dictionary = content.indices as JObject;
                if (stocks_dictionary != null)
                {
                    stockDictionary = stocks_dictionary.ToObject<Dictionary<string, StockData>>();
                }
                if (broker_dictionary != null)
                {
                    brokerDictionary = broker_dictionary.ToObject<Dictionary<string, BrokerData>>();
                }
                if (index_dictionary != null)
                {
                    indexDictionary = index_dictionary.ToObject<Dictionary<string, IndexData>>();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves stockDictionary into the Stock and Quote tables. A code with no row gets a new row
        /// built from the web fields. Every code then gets its close price from prev, its
        /// remark-derived fields when remark2 changed, and a quote through insertQuote.
        /// AcceptChanges commits all edits at the end; an exception anywhere stops the loop and
        /// skips that commit.
        /// </summary>
        public static void UpdateStockApi()
        {
            try
            {
                if (stockDictionary == null) return;
                if (stockDictionary.Count <= 0) return;
                foreach (var val in stockDictionary)
                {
                    S21DSet.StockRow s = DSetTALRANIA.Stock.FindByStockID(val.Key);

                    if (s == null)
                    {
                        s = DSetTALRANIA.Stock.NewStockRow();

                        // Flags are stored as "1" or "0" strings. IsSyariah is "1" for any
                        // positive syariahUntil, so 0 or a negative value gives "0".
                        s.StockID = val.Key.ToUpper();
                        s.StockName = val.Value.name;
                        s.VersionRevision = 1;
                        s.StockType = val.Value.rtStockType;
                        s.Lot = val.Value.lotSize.ToString();
                        s.Liquidity = val.Value.liquidity.ToString();
                        s.SuspendBuy = (val.Value.suspendBuy ? "1" : "0");
                        s.SuspendSell = (val.Value.suspendSell ? "1" : "0");
                        s.Margin = (val.Value.isMarginBack ? "1" : "0");
                        s.IsSyariah = (val.Value.syariahUntil > 0 ? "1" : "0");

                        // A row that cannot be added is logged and its entry skipped, so the close
                        // price and quote steps below do not run for it.
                        try
                        {
                            DSetTALRANIA.Stock.AddStockRow(s);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            continue;
                        }
                    }

                    // Runs for new and existing rows alike, so each call refreshes every close
                    // price from prev.
                    s.ClosePrice = val.Value.prev.ToString();

                    // Only a changed remark2 triggers the derived updates, so unchanged stocks
                    // skip the Remarks2 helpers. The notation text has its '|' separators turned
                    // into spaces and is trimmed.
                    if (val.Value.remark2 != s.Remarks2)
                    {
                        string NotasiKhusus = Remarks2.GetNotasiKhusus(val.Value.remark2);
                        string remarkNotasi = Remarks2.GetNotasiKhususRemark(NotasiKhusus, true).Replace('|', ' ').Trim();
                        s.SectorID = Remarks2.GetIndex(val.Value.remark2);
                        s.Remarks2 = val.Value.remark2;
                        s.Notasi = NotasiKhusus;
                        s.NotasiDetail = remarkNotasi;
                    }

                    // Pushes the row into the Quote table. For an existing quote this overwrites
                    // Name and ColorCode but leaves its close price as it was.
                    insertQuote(s.StockID, s.StockName, s.ClosePrice, s.Color);
                }
                DSetTALRANIA.Stock.AcceptChanges();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Asks for stock summary remarks under ServerWeb; the reply lands in AllStockWeb.
        /// </summary>
        public static void AddAllStockWeb()
        {
            Intraday.HttpWebRequestState<Intraday.StockSummaryRemarks[]> hwrs = new Intraday.HttpWebRequestState<Intraday.StockSummaryRemarks[]>();
            hwrs.StartRequestJson(ServerWeb + "StockSummaryRemarks", ResultAllStockIntraday);
        }
        static void ResultAllStockIntraday(Intraday.StockSummaryRemarks[] data)
        {
            if (data == null) return;
            AllStockWeb = data;
        }
        /// <summary>
        /// Registers the index codes both as quotes and as JSXIndex rows. IndexCode[i] is named by
        /// IndexName[i], with 39 entries in each, so both arrays must be edited together.
        /// </summary>
        public static void AddIDXIndex()
        {
            #region IDX Index
            string[] IndexCode = new String[] {
            "COMPOSITE",
            "LQ45",
            "JII",
            "KOMPAS100",
            "BISNIS-27",
            "PEFINDO25",
            "SRI-KEHATI",
            "ISSI",
            "IDX30",
            "INFOBANK15",
            "SMinfra18",
            "MNC36",
            "Investor33",
            "I-GRADE",
            "IDXSMC-COM",
            "IDXSMC-LIQ",
            "IDXHIDIV20",
            "IDXBUMN20",
            "JII70",
            "IDX80",
            "IDXV30",
            "IDXG30",
            "IDXQ30",
            "IDXESGL",
            "DBX",
            "MBX",
            "ACX",
            "IDXENERGY",
            "IDXBASIC",
            "IDXINDUST",
            "IDXNONCYC",
            "IDXCYCLIC",
            "IDXHEALTH",
            "IDXFINANCE",
            "IDXPROPERT",
            "IDXTECHNO",
            "IDXINFRA",
            "IDXTRANS",
            "IDXINVEST"
            };

            string[] IndexName = new String[] {
            "Jakarta Composite Index (JCI)",
            "LQ45 Index",
            "Jakarta Islamic Index (JII)",
            "KOMPAS100 Index",
            "BISNIS-27 Index",
            "PEFINDO25 Index",
            "SRI-KEHATI Index",
            "Indonesia Sharia Stock Index (ISSI)",
            "IDX30 Index",
            "infobank15 Index",
            "SMinfra18 Index",
            "MNC36 Index",
            "Investor33 Index",
            "PEFINDO i-Grade Index",
            "IDX Small-Mid Cap Composite Index",
            "IDX Small-Mid Cap Liquid Index",
            "IDX High Dividend 20 Index",
            "IDX BUMN20 Index",
            "Jakarta Islamic Index 70 (JII70)",
            "IDX80 Index",
            "IDX Value30 Index",
            "IDX Growth30 Index",
            "IDX Quality30 Index",
            "IDX ESG Leaders",
            "Papan Utama (Main Board)",
            "Papan Pengembangan (Development Board)",
            "Papan Akselerasi (Acceleration Board",
            "IDX Sector Energy",
            "IDX Sector Basic Materials",
            "IDX Sector Industrials",
            "IDX Sector Consumer Non-Cyclicals",
            "IDX Sector Consumer Cyclicals",
            "IDX Sector Healthcare",
            "IDX Sector Financials",
            "IDX Sector Properties & Real Estate",
            "IDX Sector Technology",
            "IDX Sector Infrastructures",
            "IDX Sector Transportation & Logistic",
            "IDX Sector Listed Investment Product"
            };

            for (int i = 0; i < IndexCode.Length; i++)
            {
                // insertQuote is called only for codes with no quote yet. On an existing quote it
                // would overwrite the name and reset the colour code to empty.
                S21DSet.QuoteRow[] qu = (S21DSet.QuoteRow[])DSetTALRANIA.Quote.Select("Code='" + IndexCode[i] + "'");
                if (qu == null || qu.Length == 0)
                {
                    insertQuote(IndexCode[i], IndexName[i], "0");
                }
                // A JSXIndex row is attempted for every code on each call. A failed add is traced,
                // and the loop goes on to the next code.
                S21DSet.JSXIndexRow sTock = DSetTALRANIA.JSXIndex.NewJSXIndexRow();

                sTock.Code = IndexCode[i];
                sTock.Name = IndexName[i];

                try
                {
                    DSetTALRANIA.JSXIndex.AddJSXIndexRow(sTock);
                }
                catch (Exception err1)
                {
                    Trace.WriteLineIf(true, err1.Message);
                    Trace.WriteLineIf(true, "Error Inserting JSX Index " + sTock.Code);
                }
            }
            #endregion
        }
        /// <summary>
        /// Rebuilds JSXIndexDetail from scratch. Each stock's SectorID holds index codes separated
        /// by '|', and each non-blank code becomes one row linking that index to the stock.
        /// Example: StockID "AAA" with SectorID "LQ45|IDX30|" gives rows (LQ45, AAA) and (IDX30,
        /// AAA); the empty piece after the last '|' is skipped. Codes are stored untrimmed.
        /// </summary>
        public static void AddJSXIndexDetail()
        {
            string stockIndex = "";
            string stockCode = "";
            DSetTALRANIA.JSXIndexDetail.Rows.Clear();
            for (int i = 0; i < DSetTALRANIA.Stock.Rows.Count; i++)
            {
                stockCode = DSetTALRANIA.Stock.Rows[i]["StockID"].ToString();
                stockIndex = DSetTALRANIA.Stock.Rows[i]["SectorID"].ToString();
                string[] arrIndex = stockIndex.Split('|');
                // Split never returns null and yields one empty piece for an empty string, so the
                // stockIndex != "" test skips stocks without sectors before the inner loop.
                if (arrIndex != null && arrIndex.Length > 0 && stockIndex != "")
                {
                    for (int j = 0; j < arrIndex.Length; j++)
                    {
                        if (arrIndex[j].Trim() != "")
                        {
                            S21DSet.JSXIndexDetailRow sTock = DSetTALRANIA.JSXIndexDetail.NewJSXIndexDetailRow();

                            sTock.IndexCode = arrIndex[j];
                            sTock.StockCode = stockCode;

                            try
                            {
                                DSetTALRANIA.JSXIndexDetail.AddJSXIndexDetailRow(sTock);
                            }
                            catch (Exception err1)
                            {
                                Trace.WriteLineIf(true, err1.Message);
                                Trace.WriteLineIf(true, "Error Inserting JSX Index Detail " + stockCode);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a quote for a code or, if one exists, updates it. A new row gets the parsed close
        /// price as a float, the colour code unless CodeType is "0" or empty, and ArrivalSequence
        /// 0. An existing row only gets Name and ColorCode overwritten, even with "" or "0". Any
        /// failure is swallowed.
        /// </summary>
        public static void insertQuote(String Code, String Name, String ClosePrice, String CodeType = "")
        {
            try
            {
                // Single quotes are doubled so the code fits the filter's string literal: O'X
                // becomes 'O''X'. A null code is searched as an empty string.
                S21DSet.QuoteRow[] qu = (S21DSet.QuoteRow[])DSetTALRANIA.Quote.Select("Code='" + (Code ?? "").Replace("'", "''") + "'");
                if (qu == null || qu.Length == 0)
                {
                    S21DSet.QuoteRow Qu1 = DSetTALRANIA.Quote.NewQuoteRow();
                    Qu1.Code = Code;
                    Qu1.Name = Name;
                    Qu1.ClosePrice = (float)DSetTALRANIA.doubletryparse(ClosePrice);
                    // "0" and empty both mean no colour code, so the column keeps its default for
                    // new rows.
                    if (CodeType != "0" && !string.IsNullOrEmpty(CodeType))
                    {
                        Qu1.ColorCode = CodeType;
                    }
                    Qu1.ArrivalSequence = 0;
                    try
                    {
                        DSetTALRANIA.Quote.AddQuoteRow(Qu1);
                    }
                    catch (Exception err1)
                    {
                        Trace.WriteLineIf(true, err1.Message);
                        Trace.WriteLineIf(true, "Error Inserting Quote " + Qu1.Code);
                    }
                }
                else
                {
                    qu[0].Name = Name;
                    qu[0].ColorCode = CodeType;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Forwarded with no other work, unlike the connect handler.
        /// </summary>
        private static void AllComm_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            if (MarketCommDisconnected != null)
                MarketCommDisconnected(sender, e);
        }

        /// <summary>
        /// Joins the high 32 bits of cpuId with the low 32 bits of the current clock value.
        /// Example: cpuId 0x00000ABC00000DEF keeps 0x00000ABC00000000; if the clock's low half is
        /// 0x12345678, the result is 0x00000ABC12345678. The low half of the first term is zero, so
        /// the addition acts like a bitwise OR.
        /// </summary>
        public static Int64 createUniqueId(long cpuId)
        {
            return (cpuId & unchecked((long)0xFFFFFFFF00000000UL)) + (DateTime.Now.ToBinary() & 0x00000000FFFFFFFFL);
        }
        /// <summary>
        /// Polls up to 50 times, 100 ms apart, for processes with this process's name, and returns
        /// false as soon as only one is found. This gives an instance that is still shutting down
        /// about five seconds to go. After the last attempt it returns true with that last list,
        /// which includes this process.
        /// </summary>
        private static Boolean isProcessAlreadyRunning(out Process[] currentProcess)
        {
            const int numAttempts = 50;
            Process[] processList = null;
            for (int i = numAttempts; i > 0; i--)
            {
                processList = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                currentProcess = processList;
                if (processList.Length == 1)
                    return false;

                Thread.Sleep(100);
            }

            currentProcess = processList;
            return true;
        }

        /// <summary>
        /// Builds AllComm with an id made from the processor id and the clock, hooks its connect
        /// and disconnect events, and adds ConnectionCount sockets; a count of 0 adds none.
        /// Exceptions while building are traced rather than thrown.
        /// </summary>
        public static void createAllComm()
        {
            // Starting value for the id when no processor id can be read; createUniqueId then
            // mixes it with the clock.
            long uniqueId = DateTime.Now.ToBinary();

            try
            {
                ManagementObjectSearcher mc = new ManagementObjectSearcher("Select * From Win32_Processor");
                // Mono has no WMI (Get throws NotImplementedException): the id then stays the clock value.
                try
                {
                foreach (ManagementObject mo in mc.Get())
                {
                    foreach (PropertyData o in mo.Properties)
                    {
                        try
                        {
                            if (o.Name == "ProcessorId")
                            {
                                // ProcessorId is read as a hexadecimal string. A bad or oversized
                                // value is caught and the previous id kept, and a null value
                                // converts to 0. With several processors, the last one read wins.
                                uniqueId = Convert.ToInt64(((string)o.Value), 16);
                            }
                        }
                        catch (ArgumentException) { }
                        catch (FormatException) { }
                        catch (OverflowException) { }
                        catch { }
                    }
                }
                }
                catch (NotImplementedException) { }

                // Only the high half of the processor id survives; the low half comes from the
                // clock.
                uniqueId = createUniqueId(uniqueId);
                AllComm = new SecureClientSocket(uniqueId, AppConfig.UseSSL, AppConfig.UseUdp);
                AllComm.OnConnected += new EventHandler<ConnectedEventArgs>(AllComm_OnConnected);
                AllComm.OnDisconnected += new EventHandler<DisconnectedEventArgs>(AllComm_OnDisconnected);
                for (int i = 0; i < Settings.Default.ConnectionCount; i++)
                {
                    AllComm.AddSocket();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            AllComm.TraceDataFinal = false;
        }

        /// <summary>
        /// Builds the shared objects in dependency order: settings before the socket, the socket
        /// before the dataset and communicators that hold it, and the dataset before loadStockLocal
        /// fills it. It then reads the broker code and base address, which starts the initial data
        /// request, and copies default files into Temps and Layouts. Last, it loads user settings,
        /// font and themes, which all read files from Temps.
        /// </summary>
        private static void loadStaticObjects()
        {
            AppConfig = Settings.Default;
            if (AppConfig == null)
            {
                Settings.Default.Reset();
                AppConfig = Settings.Default;
            }
            // The host name that makeSureServers resolves when ServerPos is "4".
            ServersCustom = AppConfig.ServerCustom;

            createAllComm();

            DSetTALRANIA = new S21DSet();
            DSetTALRANIA.InitHelper();
            // The dataset keeps a reference to the same socket the communicators use.
            DSetTALRANIA.ClientSocket = AllComm;

            loadStockLocal();

            RTradeComm = new RTCommunication();
            RTradeComm.Initialize(AllComm);
            RTradeComm.DataQueue = (IS21NetQueueData)DSetTALRANIA;

            MInfoComm = new MICommunication();
            MInfoComm.Initialize(AllComm);
            MInfoComm.DataQueue = (IS21NetQueueData)DSetTALRANIA;

            IqpInfoComm = new IqpCommunication();
            IqpInfoComm.Initialize(AllComm);
            IqpInfoComm.DataQueue = (IS21NetQueueData)DSetTALRANIA;

            ClientPasswordManager.Instance.Initialize(AllComm);

            // BrokerID.log next to the executable supplies the broker code. GetUrlBroker,
            // GetLogoBroker and GetCodeBroker all switch on it, and an unrecognised code falls to
            // their defaults.
            BrokerID = WritetoText.ReadText(Path.GetDirectoryName(Application.ExecutablePath) + @"\BrokerID.log");
            GetUrlBroker(BrokerID);

            LastWorkspace = Settings.Default.LastWorkspace;
            TALRANIA.Net.NonExecutableUpdate.NonExecutableUpdate.Execute(Path.GetDirectoryName(Application.ExecutablePath));

            // Each default file is copied only when Temps lacks it, so files the user has changed
            // are kept.
            makeSureTempsContent("Match.wav");
            makeSureTempsContent("Broker.XML");
            makeSureTempsContent("IDXIndex.XML");
            makeSureTempsContent("Forex.XML");
            makeSureTempsContent("Regional.XML");
            makeSureTempsContent("workspace1.xml");
            makeSureTempsContent("workspace2.xml");
            makeSureTempsContent("workspace3.xml");
            makeSureTempsContent("workspace4.xml");
            makeSureTempsContent("workspace5.xml");
            makeSureTempsContent("workspace6.xml");
            // Layout file names come from settings for most grids and are fixed literals for the
            // rest. All go to Layouts under the same copy-if-missing rule.
            makeSureLayoutsContent(AppConfig.AllOrder_FileSetting);
            makeSureLayoutsContent(AppConfig.LiveOrder_FileSetting);
            makeSureLayoutsContent(AppConfig.LiveTrade_FileSetting);
            makeSureLayoutsContent(AppConfig.NetBuySellIntraday_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderBook_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderBookQuote_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderBookQuoteNew_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderFormQuote_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderListAmmendB_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderListAmmendS_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderListWithdraw_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderSend_FileSetting);
            makeSureLayoutsContent(AppConfig.RT_NegDeal_FileSetting);
            makeSureLayoutsContent(AppConfig.RT_Order_FileSetting);
            makeSureLayoutsContent(AppConfig.RT_Trade_FileSetting);
            makeSureLayoutsContent(AppConfig.TradeListIntraday_FileSetting);
            makeSureLayoutsContent(AppConfig.ClientPosition_FileSetting);
            makeSureLayoutsContent(AppConfig.ClientStock_FileSetting);
            makeSureLayoutsContent(AppConfig.ClientStockOrder_FileSetting);
            makeSureLayoutsContent(AppConfig.OrderPortfolio_FileSetting);
            makeSureLayoutsContent(AppConfig.StockPosition_FileSetting);
            makeSureLayoutsContent(AppConfig.StockView_FileSetting);
            makeSureLayoutsContent(AppConfig.TotalVolumeByPrice_FileSetting);
            makeSureLayoutsContent(AppConfig.Top20_FileSetting);
            makeSureLayoutsContent(AppConfig.Form311Top20VolRG_Stock);
            makeSureLayoutsContent(AppConfig.Form312Top20ValRG_Stock);
            makeSureLayoutsContent(AppConfig.Form313Top20ActRG_Stock);
            makeSureLayoutsContent(AppConfig.Form314Top20GainerRG);
            makeSureLayoutsContent(AppConfig.Form315Top20LoserRG);
            makeSureLayoutsContent(AppConfig.Form316Top20PGainerRG);
            makeSureLayoutsContent(AppConfig.Form317Top20PLoserRG);
            makeSureLayoutsContent(AppConfig.Form318Top20VolNRG_Stock);
            makeSureLayoutsContent(AppConfig.Form319Top20ValNRG_Stock);
            makeSureLayoutsContent(AppConfig.Form320Top20ActNRG_Stock);
            makeSureLayoutsContent(AppConfig.Form321Top20GainerNRG);
            makeSureLayoutsContent(AppConfig.Form322Top20LoserNRG);
            makeSureLayoutsContent(AppConfig.Form323Top20PGainerNRG);
            makeSureLayoutsContent(AppConfig.Form324Top20PLoserNRG);
            makeSureLayoutsContent(AppConfig.Form325Top20Vol_Broker);
            makeSureLayoutsContent(AppConfig.Form326Top20Val_Broker);
            makeSureLayoutsContent(AppConfig.Form327Top20Act_Broker);
            makeSureLayoutsContent(AppConfig.AllBroker_FileSetting);
            makeSureLayoutsContent(AppConfig.AllStock_FileSetting);
            makeSureLayoutsContent(AppConfig.Index_FileSetting);
            makeSureLayoutsContent(AppConfig.IndexDetail_FileSetting);
            makeSureLayoutsContent(AppConfig.Forex_FileSetting);
            makeSureLayoutsContent(AppConfig.Regional_FileSetting);
            makeSureLayoutsContent("QuoteFD.gxl");
            makeSureLayoutsContent("BotList.gxl");
            makeSureLayoutsContent("OrderBookNew.gxl");
            makeSureLayoutsContent("SummaryRemarks.gxl");
            makeSureLayoutsContent("News.gxl");
            makeSureLayoutsContent("StockNotasi.gxl");
            makeSureLayoutsContent("StockValuation.gxl");
            makeSureLayoutsContent("MarketTrade.gxl");
            makeSureLayoutsContent("OrderTracking.gxl");
            makeSureLayoutsContent("TotalTradePrice.gxl");
            makeSureLayoutsContent("TradeSummaryStock.gxl");
            makeSureLayoutsContent("TradeSummaryBroker.gxl");
            makeSureLayoutsContent("TradeSummary.gxl");
            makeSureLayoutsContent("TradeSummaryBuy.gxl");
            makeSureLayoutsContent("TradeSummarySell.gxl");
            makeSureLayoutsContent("StockMarketSummaryHistory.gxl");
            makeSureLayoutsContent("MarketSummary.gxl");
            makeSureLayoutsContent("MarketOrder.gxl");
            makeSureLayoutsContent("StockHistory.gxl");
            makeSureLayoutsContent("Message.gxl");
            makeSureLayoutsContent("Pivot.gxl");
            makeSureLayoutsContent("CABonus.gxl");
            makeSureLayoutsContent("CAConversion.gxl");
            makeSureLayoutsContent("CADividen.gxl");
            makeSureLayoutsContent("CAIpo.gxl");
            makeSureLayoutsContent("CAPublicExpose.gxl");
            makeSureLayoutsContent("CARUPSResult.gxl");
            makeSureLayoutsContent("CAReverse.gxl");
            makeSureLayoutsContent("CARight.gxl");
            makeSureLayoutsContent("CARUPSSchedule.gxl");
            makeSureLayoutsContent("CASplit.gxl");
            makeSureLayoutsContent("CAWarrant.gxl");
            makeSureLayoutsContent("CPExecutive.gxl");
            makeSureLayoutsContent("CPShare.gxl");
            makeSureLayoutsContent("CPSubsidiary.gxl");
            makeSureLayoutsContent("Fundamental.gxl");
            // These three read user choices from Temps and fall back to built-in values when the
            // files are missing or unreadable.
            DefaultSetting();
            DefaultFont();
            ReadXMLColorThemes();
        }

        /// <summary>
        /// Creates Temps if needed and copies fileName from the executable's folder when the source
        /// exists and the target does not. An existing copy is never overwritten, and a missing
        /// source is skipped.
        /// </summary>
        private static void makeSureTempsContent(String fileName)
        {
            if (!Directory.Exists(TempsPath))
                Directory.CreateDirectory(TempsPath);

            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName))
            {
                if (!File.Exists(TempsPath + fileName))
                    File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName, TempsPath + fileName);
            }
        }
        /// <summary>
        /// Applies the same copy-if-missing rule for the Layouts folder.
        /// </summary>
        private static void makeSureLayoutsContent(String fileName)
        {
            if (!Directory.Exists(LayoutsPath))
                Directory.CreateDirectory(LayoutsPath);

            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName))
            {
                if (!File.Exists(LayoutsPath + fileName))
                    File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + fileName, LayoutsPath + fileName);
            }
        }

        /// <summary>
        /// Rebuilds ThemesList from the theme file. Each child element of the root is one theme:
        /// its element name is the Code, and its attributes hold colours as ARGB integers, each
        /// with its own fallback. The first theme marked Selected becomes SelectedThemesColor;
        /// otherwise the first theme does. A missing file or any exception replaces everything with
        /// the two built-in themes.
        /// </summary>
        public static void ReadXMLColorThemes()
        {
            ThemesList.Clear();
            var pathString = PathTheme;
            if (!File.Exists(pathString))
            {
                setDefaultThemeColor();
                return;
            }
            try
            {
                ThemesColourProperty theme = new ThemesColourProperty();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(pathString);
                // The document's first node is taken as the root, so a file that begins with an
                // XML declaration or a comment yields null here and ends in the catch with the
                // built-in themes.
                XmlElement root = xmlDoc.ChildNodes[0] as XmlElement;
                for (int i = 0; i < root.ChildNodes.Count; i++)
                {
                    // A child that is not an element, such as a comment between themes, is also
                    // null here and sends the whole read to the catch.
                    XmlElement xe1 = root.ChildNodes[i] as XmlElement;
                    if (!string.IsNullOrEmpty(xe1.Name))
                    {
                        theme = new ThemesColourProperty();
                        theme.Code = xe1.Name;
                        theme.Name = xe1.GetAttribute("Name");
                        theme.BackColor = loadColorFromAttributeName(xe1, "BackColor", Color.Black);
                        theme.ForeColor = loadColorFromAttributeName(xe1, "ForeColor", Color.White);
                        theme.FBColor = loadColorFromAttributeName(xe1, "FBColor", Color.Yellow);
                        theme.DBColor = loadColorFromAttributeName(xe1, "DBColor", Color.White);
                        theme.BuyColor = loadColorFromAttributeName(xe1, "BuyColor", Color.FromArgb(226, 40, 27));
                        theme.SellColor = loadColorFromAttributeName(xe1, "SellColor", Color.FromArgb(27, 161, 75));
                        theme.WaitOpen = loadColorFromAttributeName(xe1, "WaitOpen", Color.Maroon);
                        theme.OpenColor = loadColorFromAttributeName(xe1, "OpenColor", Color.BlueViolet);
                        theme.AmendColor = loadColorFromAttributeName(xe1, "AmendColor", Color.Magenta);
                        theme.RejectColor = loadColorFromAttributeName(xe1, "RejectColor", Color.Brown);
                        theme.PartialColor = loadColorFromAttributeName(xe1, "PartialColor", Color.Blue);
                        theme.MatchColor = loadColorFromAttributeName(xe1, "MatchColor", Color.White);
                        theme.PriceEqual = loadColorFromAttributeName(xe1, "PriceEqual", Color.Yellow);
                        theme.PriceUp = loadColorFromAttributeName(xe1, "PriceUp", Color.Lime);
                        theme.PriceDown = loadColorFromAttributeName(xe1, "PriceDown", Color.Red);
                        theme.OrderBookHeaderColor = loadColorFromAttributeName(xe1, "OrderBookHeaderColor", Color.Lime);
                        theme.OrderBookLotColor = loadColorFromAttributeName(xe1, "OrderBookLotColor", Color.Silver);
                        theme.UBrokerColor = loadColorFromAttributeName(xe1, "UBrokerColor", Color.Purple);
                        theme.AlternateBackColor = loadColorFromAttributeName(xe1, "AlternateBackColor", Color.Black);

                        // "true" in any letter case and with surrounding spaces marks the theme as
                        // selected. A missing attribute reads as empty and gives false.
                        theme.Selected = (xe1.GetAttribute("Selected").ToUpper().Trim() == "TRUE") ? true : false;
                        theme.QuoteBackColor = loadColorFromAttributeName(xe1, "QuoteBackColor", Color.Black);
                        theme.HeaderBackColor = loadColorFromAttributeName(xe1, "HeaderBackColor", Color.FromArgb(28, 37, 44));
                        theme.HeaderForeColor = loadColorFromAttributeName(xe1, "HeaderForeColor", Color.White);

                        ThemesList.Add(theme);
                    }
                }
                // Find returns the first selected theme, so when several are marked, the earliest
                // in the file wins.
                SelectedThemesColor = ThemesList.Find(x =>
                {
                    return x.Selected;
                });
                if (SelectedThemesColor == null && ThemesList.Count > 0)
                    SelectedThemesColor = ThemesList[0];
            }
            catch
            {
                setDefaultThemeColor();
                return;
            }
        }
        /// <summary>
        /// Installs two built-in themes, a light "Theme1" and a dark "Theme2". Theme2 is marked
        /// Selected, so it becomes SelectedThemesColor.
        /// </summary>
        private static void setDefaultThemeColor()
        {
            ThemesList.Clear();
            ThemesColourProperty theme = new ThemesColourProperty();
            theme.Code = "Theme1";
            theme.Name = "Default White";
            theme.BackColor = Color.White;
            theme.ForeColor = Color.FromArgb(33, 37, 41);
            theme.FBColor = Color.FromArgb(187, 171, 0);
            theme.DBColor = Color.FromArgb(92, 221, 92);
            theme.BuyColor = Color.Red;
            theme.SellColor = Color.DarkBlue;
            theme.WaitOpen = Color.Maroon;
            theme.OpenColor = Color.BlueViolet;
            theme.AmendColor = Color.Magenta;
            theme.RejectColor = Color.Brown;
            theme.PartialColor = Color.Blue;
            theme.MatchColor = Color.Black;
            theme.PriceEqual = Color.FromArgb(187, 171, 0);
            theme.PriceUp = Color.FromArgb(0, 0, 139);
            theme.PriceDown = Color.Red;
            theme.OrderBookHeaderColor = Color.DarkBlue;
            theme.OrderBookLotColor = Color.Black;
            theme.UBrokerColor = Color.Purple;
            theme.QuoteBackColor = Color.FromArgb(205, 214, 223);
            theme.Selected = false;
            theme.AlternateBackColor = Color.FromArgb(233, 236, 239);
            theme.HeaderBackColor = Color.FromArgb(28, 37, 44);
            theme.HeaderForeColor = Color.White;

            ThemesList.Add(theme);

            theme = new ThemesColourProperty();
            theme.Code = "Theme2";
            theme.Name = "Default Black";
            theme.BackColor = Color.FromArgb(23, 24, 29);
            theme.ForeColor = Color.White;
            theme.FBColor = Color.FromArgb(187, 171, 0);
            theme.DBColor = Color.FromArgb(92, 221, 92);
            theme.BuyColor = Color.FromArgb(226, 40, 27);
            theme.SellColor = Color.FromArgb(27, 161, 75);
            theme.WaitOpen = Color.Maroon;
            theme.OpenColor = Color.BlueViolet;
            theme.AmendColor = Color.Magenta;
            theme.RejectColor = Color.Brown;
            theme.PartialColor = Color.Blue;
            theme.MatchColor = Color.White;
            theme.PriceEqual = Color.FromArgb(234, 206, 43);
            theme.PriceUp = Color.FromArgb(28, 159, 74);
            theme.PriceDown = Color.FromArgb(226, 60, 47);
            theme.OrderBookHeaderColor = Color.Lime;
            theme.OrderBookLotColor = Color.Silver;
            theme.UBrokerColor = Color.Purple;
            theme.QuoteBackColor = Color.Black;
            theme.Selected = true;
            theme.AlternateBackColor = Color.FromArgb(32, 34, 40);
            theme.HeaderBackColor = Color.FromArgb(28, 37, 44);
            theme.HeaderForeColor = Color.White;

            ThemesList.Add(theme);

            SelectedThemesColor = ThemesList.Find(x =>
            {
                return x.Selected;
            });
        }
        /// <summary>
        /// Parses the attribute as a signed 32-bit ARGB value; a missing attribute reads as empty,
        /// fails TryParse and gives altColor. Example: "-16777216" is 0xFF000000, opaque black, and
        /// "-65536" is 0xFFFF0000, opaque red. "16711680" has alpha 0 and gives a fully transparent
        /// red.
        /// </summary>
        private static Color loadColorFromAttributeName(XmlElement xmlData, string attrName, Color altColor)
        {
            Color tempValue = new Color();
            int x = 0;
            if (int.TryParse(xmlData.GetAttribute(attrName), out x))
            {
                try
                {
                    tempValue = Color.FromArgb(x);
                }
                catch
                {
                    tempValue = altColor;
                }
            }
            else
            {
                tempValue = altColor;
            }
            return tempValue;
        }
        /// <summary>
        /// Writes the option flags and idle time as JSON to Setting.Cfg in Temps. The property
        /// names here are the keys DefaultSetting reads back.
        /// </summary>
        public static void SaveSetting()
        {
            var data = Newtonsoft.Json.JsonConvert.SerializeObject(new UserSetting
            {
                ClientIDSort = isClientIDSort,
                IdleTime = TimeIdle,
                AutoSaveGrid = IsSaveGrid,
                AutoSaveWorkspace = isAutoSaveWs,
                EnableBrowser = IsEnableBrowser,
                AutoPrice = IsAutoPrice,
                ConfimOrder = IsConfimOrder,
                MessageOrder = IsEnableMessage,
                SoundOrder = isSoundOrder,
                FastOrder = isFastOrder,
                ExitOrder = isExitOrder
            });

            WritetoText.WriteText(TempsPath + "Setting.Cfg", data);
        }

        /// <summary>
        /// Loads Setting.Cfg into the option fields. An empty or missing file leaves the initial
        /// values. A file that fails to deserialize is overwritten by SaveSetting with the values
        /// currently in memory.
        /// </summary>
        static void DefaultSetting()
        {
            try
            {
                string data = WritetoText.ReadText(TempsPath + "Setting.Cfg");
                if (string.IsNullOrEmpty(data)) return;
                // The text "null" deserializes to null, which leaves every field unchanged.
                UserSetting userSetting = Newtonsoft.Json.JsonConvert.DeserializeObject<UserSetting>(data);
                if (userSetting != null)
                {
                    isClientIDSort = userSetting.ClientIDSort;
                    TimeIdle = userSetting.IdleTime;
                    IsSaveGrid = userSetting.AutoSaveGrid;
                    isAutoSaveWs = userSetting.AutoSaveWorkspace;
                    IsEnableBrowser = userSetting.EnableBrowser;
                    IsAutoPrice = userSetting.AutoPrice;
                    IsConfimOrder = userSetting.ConfimOrder;
                    IsEnableMessage = userSetting.MessageOrder;
                    isSoundOrder = userSetting.SoundOrder;
                    isFastOrder = userSetting.FastOrder;
                    isFastOrder = userSetting.FastOrder;
                    isExitOrder = userSetting.ExitOrder;
                }
            }
            catch (Exception e)
            {
                SaveSetting();
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Reads the font from fontsetting.Cfg in Temps, in the form "family|size", and stores it
        /// in CurrentFontSetting. Example: "Microsoft Sans Serif|10" gives that family at 10
        /// points. Text with no '|' gives the default font without rewriting the file, and an empty
        /// file gets the default written. Any parse or font error resets to the default and
        /// rewrites the file.
        /// </summary>
        public static void DefaultFont()
        {
            var pathString = TempsPath + "fontsetting.Cfg";
            try
            {
                Font defaultFont = new Font(new FontFamily("Microsoft Sans Serif"), (float)8.25);
                string theText = WritetoText.ReadText(pathString);
                if (!string.IsNullOrEmpty(theText))
                {
                    string[] arr = theText.Split('|');
                    if (arr.Length > 1)
                    {
                        // Single.Parse uses the current culture, which Main has already set to a
                        // '.' decimal separator, so "8.25" parses as eight and a quarter.
                        defaultFont = new Font(new FontFamily(arr[0]), Single.Parse(arr[1]));
                    }
                    CurrentFontSetting = new FontChangedEventArgs(defaultFont);
                }
                else
                {
                    CurrentFontSetting = new FontChangedEventArgs(defaultFont);
                    // The default is written as "Microsoft Sans Serif|8.25", the same
                    // family-and-size form the read path splits on '|'.
                    WritetoText.WriteText(pathString, CurrentFontSetting.SelectedFont.FontFamily.Name + "|" + CurrentFontSetting.SelectedFont.Size.ToString());
                }
            }
            catch
            {
                CurrentFontSetting = new FontChangedEventArgs(new Font(new FontFamily("Microsoft Sans Serif"), (float)8.25));
                WritetoText.WriteText(pathString, CurrentFontSetting.SelectedFont.FontFamily.Name + "|" + CurrentFontSetting.SelectedFont.Size.ToString());
                return;
            }
        }

        /// <summary>
        /// Disposes the three communicators before the socket they were initialized on. All four
        /// calls share one try, so an exception stops the remaining disposals and is ignored.
        /// </summary>
        private static void destroyStaticObjects()
        {
            try
            {
                IqpInfoComm.Dispose();
                MInfoComm.Dispose();
                RTradeComm.Dispose();

                AllComm.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resolves the server host chosen by ServerPos: "1" to "3" pick fixed names and "4" picks
        /// ServersCustom. Each resolved address is registered with port 7788 through checkServer. A
        /// DNS failure, or any other ServerPos value (which leaves add null), ends in the catch
        /// with the no-connection message. Main then exits because no server was registered.
        /// </summary>
        private static void makeSureServers()
        {
            IPAddress[] add = null;
            try
            {
                if (Settings.Default.ServerPos == "1")
                {
                    add = Dns.GetHostAddresses("trading.example");
                }
                else if (Settings.Default.ServerPos == "2")
                {
                    add = Dns.GetHostAddresses("drc.trading.example");
                }
                else if (Settings.Default.ServerPos == "3")
                {
                    add = Dns.GetHostAddresses("dev.trading.example");
                }
                else if (Settings.Default.ServerPos == "4")
                {
                    add = Dns.GetHostAddresses(ServersCustom);
                }

                for (int i = 0; i < add.Length; i++)
                {
                    checkServer(add[i].ToString(), 7788);
                }
            }
            catch
            {
                if (add == null)
                {
                    MessageBox.Show("No internet connection, please check your network connection");
                }
            }
        }
        /// <summary>
        /// Unique server and port pairs collected by checkServer, paired by index; Main copies them
        /// into servers and ports.
        /// </summary>
        static string[] sServers;
        static int[] sPorts;
        /// <summary>
        /// Appends a server and port pair unless the same pair is already present. The arrays start
        /// as single empty slots, and the first pair reuses that slot. Trace: a first call with A
        /// sees [null] and [0], finds no match, sets counter to 0 and stores A at index 0. A call
        /// with B grows both arrays to two and stores B at index 1. A repeated A matches and
        /// changes nothing.
        /// </summary>
        static void checkServer(string theServer, int thePort)
        {
            Boolean oke = false;
            if (sServers == null) Array.Resize(ref sServers, 1);
            if (sPorts == null) Array.Resize(ref sPorts, 1);
            for (int i = 0; i < sServers.Length; i++)
            {
                // The arrays are brought to the same length before comparing, so sPorts[i] is
                // always valid for sServers[i].
                if (sServers.Length > sPorts.Length)
                    Array.Resize(ref sPorts, sServers.Length);
                else if (sServers.Length < sPorts.Length)
                    Array.Resize(ref sServers, sPorts.Length);

                if (sServers[i] == theServer && sPorts[i] == thePort)
                {
                    oke = true;
                    break;
                }
            }
            if (!oke)
            {
                int counter = sServers.Length;
                if (sServers.Length == 1 && (sServers[0] == "" || sServers[0] == null))
                {
                    counter = 0;
                }
                else
                {
                    Array.Resize(ref sServers, counter + 1);
                }
                Array.Resize(ref sPorts, counter + 1);
                sServers[counter] = theServer;
                sPorts[counter] = thePort;
            }
        }
        /// <summary>
        /// Tries two address services in turn, each with a 5-second timeout, and takes the first
        /// reply that splits on dots into exactly four non-empty parts; otherwise it returns an
        /// empty string. Only WebException is caught here, so other failures reach Main's handler.
        /// </summary>
        public static string GetExternalIp()
        {
            string[] url1 = new string[] { "http://ip.vendor.example/", "https://trading.example/testip" };
            string res = "";
            for (int i = 0; i < url1.Length; i++)
            {
                try
                {
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url1[i]);
                    webRequest.Timeout = 5000;
                    string externalip = new StreamReader(webRequest.GetResponse().GetResponseStream()).ReadToEnd();
                    string[] IPParts = externalip.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (IPParts.Length == 4)
                    {
                        res = externalip;
                    }
                }
                catch (WebException)
                {
                    res = "";
                }
                if (!string.IsNullOrEmpty(res)) break;
            }

            return res;
        }

        // Set when running on Mono, whose Windows Forms differs in the places that read it.
        internal static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        // The program pumps its windows with Application.DoEvents (see Main). Mono's DoEvents, unlike
        // Windows', hands key messages to the focused control without pre-processing them (ProcessCmdKey,
        // ProcessDialogKey: Tab, AcceptButton, shortcuts did nothing); it does call the message filters.
        static Program()
        {
            // The static constructor runs before Main's body, so on Mono the key filter is in
            // place before any window is pumped.
            if (OnMono) Application.AddMessageFilter(new MonoKeyFilter());
        }

        /// <summary>
        /// Passes each key message to the target control's own pre-processing and reports it
        /// handled only when that pre-processing consumed it. All other messages go on to normal
        /// dispatch.
        /// </summary>
        class MonoKeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN to WM_SYSCHAR, the messages Mono's Application.Run pre-processes.
                Control c = m.Msg >= 0x100 && m.Msg <= 0x106 ? Control.FromHandle(m.HWnd) : null;
                // Returning true stops the message from being dispatched further; false lets it
                // through unchanged.
                return c != null && c.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed;
            }
        }

        /// <summary>
        /// Sets the culture, deals with other instances and arguments, and builds the shared
        /// objects and server list. It then runs the state loop until ProgramState is eStStop and
        /// tears the objects down. Any exception escaping startup or the loop is shown in a message
        /// box.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            try
            {
                // The culture is cloned and given '.' as decimal and ',' as group separator, so
                // parsing and formatting on this thread match "8.25" and "1,000" whatever the
                // system locale. Threads created later, such as the trade thread, do not inherit
                // this culture.
                CultureInfo CurrentCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
                CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
                Thread.CurrentThread.CurrentCulture = CurrentCulture;


                #region "Check Other Process"
                Process[] processList;
                // When another copy is found, OK kills every other process with this name and
                // startup goes on; Cancel ends this one.
                if (isProcessAlreadyRunning(out processList))
                {
                    if (MessageBox.Show("This application  already running on computer. Close Running Application?", "Confirm :", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        if (processList != null)
                        {
                            for (int i = 0; i < processList.Length; i++)
                            {
                                if (processList[i].Id != Process.GetCurrentProcess().Id)
                                    processList[i].Kill();
                            }
                        }
                    }
                    else
                        return;
                }
                #endregion

                #region "Install&Uninstall Program"
                Boolean normalExecution = true;
                if (args.Length > 0)
                {
                    // "setting" runs the setting form first; when it closes, startup continues
                    // into the normal run.
                    if (args[0] == "setting")
                    {
                        Application.Run(new FormSetting());
                    }
                    else
                    {
                        try
                        {
                            string[] CommandLineArguments = Environment.GetCommandLineArgs();
                            foreach (var argument in CommandLineArguments)
                            {
                                // An argument "/u=<product code>" asks for confirmation. Cancel
                                // exits; OK starts the system msiexec with /x for that product and
                                // /qr, then exits. An argument of just "/u" makes the index below
                                // throw, which the catch shows before startup continues.
                                if (argument.Split(new[] { '=' })[0].ToLower() == "/u")
                                {
                                    if (MessageBox.Show("Uninstall Apllication", "Uninstall", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    {
                                        Application.Exit();
                                        Environment.Exit(0);
                                    }
                                    else
                                    {
                                        string productId = argument.Split(new[] { '=' })[1];
                                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + "msiexec.exe", "/x \"" + productId.Replace("\"", "") + "\" /qr"));
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                #endregion

                // The external address is fetched once at startup and may be empty.
                CurrentIPAddress = GetExternalIp();
                if (normalExecution)
                {
                    loadStaticObjects();
                    makeSureServers();
                    // Null when makeSureServers registered nothing, which the check below turns
                    // into an exit.
                    servers = sServers;
                    ports = sPorts;

                    Trace.TraceInformation("Application Run in mode 'Normal'.");

                    ProgramState = eProgramState.eStStart;
                    PINState = ePINState.eStLogoff;

                    if (servers == null)
                    {
                        Application.Exit();
                        Environment.Exit(0);
                    }
                    // The smaller of the two lengths bounds idxServer, so both arrays can be
                    // indexed with it.
                    int serverCount = servers.Length > ports.Length ? ports.Length : servers.Length;
                    int newidle = 0;
                    // At roughly 10 ms per polling pass, 1000 passes without a connection (at
                    // least about ten seconds) move to the next server. newidle keeps counting
                    // across later visits to this state.
                    int createflag = 1000;
                    while (ProgramState != eProgramState.eStStop)
                    {
                        switch (ProgramState)
                        {
                            // Creates the logon form and starts the first connection to
                            // servers[idxServer].
                            case eProgramState.eStStart:
                                AppFrmLogin = new FormLogOn();
                                Trace.WriteLine("Program State Connecting [Port : " + ports[idxServer].ToString() + "]", "Program");
                                AllComm.Connect(servers[idxServer], ports[idxServer]);
                                ProgramState = eProgramState.eStConnecting;
                                break;

                            // Shows the logon form and empties the order, trade and client tables
                            // so a new session starts without earlier rows. It then polls until
                            // the socket connects, pumping messages between checks.
                            case eProgramState.eStConnecting:
                                AppFrmLogin.Show();

                                DSetTALRANIA.Order.Clear();
                                DSetTALRANIA.RT_Neg_Deal.Clear();
                                DSetTALRANIA.RT_Order.Clear();
                                DSetTALRANIA.RT_Trade.Clear();
                                DSetTALRANIA.Client_Cash.Clear();
                                DSetTALRANIA.Client_Stock.Clear();

                                while (ProgramState == eProgramState.eStConnecting)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(10);

                                    if (AllComm.Connected)
                                    {
                                        ProgramState = eProgramState.eStLogin;
                                    }
                                    else
                                    {
                                        newidle++;
                                        if (newidle > createflag)
                                        {
                                            newidle = 0;
                                            // Advances to the next server and wraps: with three
                                            // servers, index 2 moves to 0. The old connection is
                                            // dropped before the new attempt.
                                            idxServer++;
                                            if (idxServer >= serverCount)
                                            {
                                                idxServer = 0;
                                            }

                                            AllComm.Disconnect();
                                            Thread.Sleep(10);
                                            AllComm.Connect(servers[idxServer], ports[idxServer]);
                                        }
                                    }
                                }
                                break;

                            // Pumps messages and applies RT commands until ProgramState moves on.
                            // Errors go to the exception report form and are logged to a file when
                            // it returns false.
                            case eProgramState.eStLogin:
                                while (ProgramState == eProgramState.eStLogin)
                                {
                                    try
                                    {
                                        Application.DoEvents();
                                        DSetTALRANIA.ProcessCommandRT();
                                    }
                                    catch (Exception exc)
                                    {
                                        if (!FormExceptionReport.Execute("Login State " + DateTime.Now.ToString(), exc))
                                            LogException(exc.Message + "\r\n" + exc.StackTrace);
                                    }

                                    Thread.Sleep(10);
                                    if (RestartRequest)
                                        Application.Restart();
                                }
                                AppFrmLogin.Dispose();
                                break;

                            // Subscribes the COMPOSITE and USD-IDR quotes, opens the main form and
                            // starts the trade thread. It then drains the order, quote, order
                            // book, top-20 and command queues on this thread.
                            // InvalidOperationException is only written to the console; other
                            // errors go to the report form.
                            case eProgramState.eStRun:
                                send_index_subscribtion(new[] { "COMPOSITE", "USD-IDR" });
                                AppFrmMain = new FormMain();
                                AppFrmMain.Show();

                                Start();
                                while (ProgramState == eProgramState.eStRun)
                                {
                                    try
                                    {
                                        DSetTALRANIA.ProcessQueueOrder();
                                        DSetTALRANIA.ProcessQueueQuote();
                                        DSetTALRANIA.ProcessQueueBestQuoteOrderBook();
                                        DSetTALRANIA.ProcessQueueTop20();
                                        DSetTALRANIA.ProcessCommandRT();
                                        DSetTALRANIA.ProcessCommandMI();

                                        Application.DoEvents();
                                        Thread.Sleep(1);
                                    }
                                    catch (InvalidOperationException err2)
                                    {
                                        Console.WriteLine(err2.Message);
                                    }
                                    catch (Exception exc)
                                    {
                                        if (!FormExceptionReport.Execute("Running State " + DSetTALRANIA.LoginData.UserId + "@" + DSetTALRANIA.LoginData.TerminalId + " " + DateTime.Now.ToString(), exc))
                                            LogException(exc.Message + "\r\n" + exc.StackTrace);
                                    }
                                    // On a restart request, the forms are closed and a new process
                                    // of this program is started with RestartParameter.
                                    if (RestartRequest)
                                    {
                                        Application.Exit();
                                        Thread.Sleep(10);
                                        System.Diagnostics.Process.Start(Application.ExecutablePath, RestartParameter);
                                    }
                                }

                                // Stop waits for the trade thread, which leaves its loop because
                                // ProgramState is no longer eStRun, before the main form is
                                // disposed.
                                Stop();
                                AppFrmMain.Dispose();
                                break;

                            // Stop returns at once if the trade thread is not running. The outer
                            // while then ends because the state is eStStop.
                            case eProgramState.eStStop:
                                Stop();

                                break;
                        }
                    }

                    // Reached only when the state loop ends normally.
                    destroyStaticObjects();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// The run flag makes a second call a no-op while the trade thread is running.
        /// </summary>
        public static void Start()
        {
            if (run)
                return;

            run = true;
            Thread = new Thread(new ThreadStart(proceesDataTrade));
            Thread.Start();
        }

        /// <summary>
        /// The trade thread's loop watches ProgramState, not run, so Stop only finishes once
        /// ProgramState has left eStRun. Calling it earlier keeps it pumping messages until then.
        /// </summary>
        public static void Stop()
        {
            if (!run)
                return;

            run = false;
            // The trade thread can be waiting on the UI thread (Invoke), so messages are pumped
            // while it ends.
            while (!Thread.Join(10)) Application.DoEvents();
        }

        /// <summary>
        /// The field has the same name as its type. C# then resolves Thread.Sleep to the type's
        /// static method, while Thread.Join and Thread.Start act on the field.
        /// </summary>
        static Thread Thread = null;
        /// <summary>
        /// Set by Start and cleared by Stop. It guards against starting a second thread; it does
        /// not end the thread's loop.
        /// </summary>
        static bool run = false;
        /// <summary>
        /// Runs on the trade thread and drains the trade queue about every millisecond while the
        /// program is in the run state. Exceptions are logged to a file, and the loop continues.
        /// </summary>
        static void proceesDataTrade()
        {
            while (ProgramState == eProgramState.eStRun)
            {
                try
                {
                    DSetTALRANIA.ProcessQueueTrade();
                    Thread.Sleep(1);
                }
                catch (Exception exc)
                {
                    LogException(exc.Message + "\r\n" + exc.StackTrace);
                }
            }
        }
        /// <summary>
        /// Builds one IQP subscription frame for at most the first 20 codes, with ten quote fields,
        /// and sends it as UTF-8 through AllComm. For example, the run state subscribes COMPOSITE
        /// and USD-IDR in one frame. Codes past the twentieth are dropped.
        /// </summary>
        private static void send_index_subscribtion(String[] indexCodeList)
        {
            IqpProtocolFraming framing = IqpInfoComm.IQPlusFraming;

            SubscribtionFrameData data = new SubscribtionFrameData();
            data.Clear();
            for (int i = 0; i < indexCodeList.Length && i < 20; i++)
                data.SubscribeStock(indexCodeList[i]);
            data.SubscribeField(EnumQuoteFieldIdCode.Code);
            data.SubscribeField(EnumQuoteFieldIdCode.High);
            data.SubscribeField(EnumQuoteFieldIdCode.Low);
            data.SubscribeField(EnumQuoteFieldIdCode.Value);
            data.SubscribeField(EnumQuoteFieldIdCode.Average);
            data.SubscribeField(EnumQuoteFieldIdCode.AdjClose);
            data.SubscribeField(EnumQuoteFieldIdCode.OfferPrice);
            data.SubscribeField(EnumQuoteFieldIdCode.BidPrice);
            data.SubscribeField(EnumQuoteFieldIdCode.BidVol);
            data.SubscribeField(EnumQuoteFieldIdCode.OfferVol);

            AllComm.SendDataIqp(Encoding.UTF8.GetBytes(framing.CreateFrame(data)));
        }

        /// <summary>
        /// Reads an object's Tag through reflection and parses it as an integer with the invariant
        /// culture. Tag must hold a string such as "12". An object without a Tag property gives 0,
        /// a null Tag converts to 0, and a Tag of another type makes the string cast throw.
        /// </summary>
        public static int GetTag(object owner)
        {
            PropertyInfo tagProperty = owner.GetType().GetProperty("Tag");

            if (tagProperty == null)
                return 0;

            return Convert.ToInt32((string)tagProperty.GetValue(owner, null), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes each message to its own file, named by date and second, under a "log" folder
        /// relative to the current working directory, which need not be the executable's folder.
        /// </summary>
        public static void LogException(string exceptionMessage)
        {
            var directory = "log" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            var fileName = directory + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log";
            using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate))
            using (StreamWriter writer = new StreamWriter(fs))
                writer.WriteLine(exceptionMessage);
        }

        /// <summary>
        /// Appends to one file per day, Order_yyyyMMdd.log in Temps, creating Temps first if
        /// needed.
        /// </summary>
        public static void LogOrder(string message)
        {
            if (!Directory.Exists(TempsPath))
                Directory.CreateDirectory(TempsPath);
            using (StreamWriter list = new StreamWriter(TempsPath + "Order_" + DateTime.Now.ToString("yyyyMMdd") + ".log", true))
            {
                list.WriteLine(message);
            }
        }

        /// <summary>
        /// Takes the text between the first and second ':' and keeps every character at 1-based
        /// positions 19 to 27 that is not '-'. Example: a piece made of 18 other characters
        /// followed by "--E-A----" returns "EA". An empty input, or one without ':', returns "".
        /// </summary>
        public static string GetNotasiKhusus(string str)
        {
            if (str.Length < 1) return "";
            string[] arr = str.Split(':');
            if (arr.Length < 2) return "";
            string notasi = "";
            int index = 1;
            string data = arr[1];
            foreach (Char c in data)
            {
                if (index >= 19 && index <= 27 && c != '-')
                {
                    notasi += c;
                }
                index += 1;
            }
            return notasi;
        }

        /// <summary>
        /// Builds a text block: a "Special Notation" heading on the first character, then one line
        /// per character describing its letter. Example: "EA" gives the heading, a line for E and a
        /// line for A, each followed by a newline. An unknown letter adds only a newline, and an
        /// empty input returns "".
        /// </summary>
        public static string GetRemarkNotasiKhusus(string data)
        {
            string remark = "";
            Boolean isnote = true;
            foreach (Char c in data)
            {
                if (isnote)
                {
                    remark = "Special Notation";
                    isnote = false;
                    remark += Environment.NewLine;
                }
                if (c == 'B')
                {
                    remark += "B - Bankruptcy filing against the company";
                }
                else if (c == 'M')
                {
                    remark += "M - Moratorioum of debt payment";
                }
                else if (c == 'E')
                {
                    remark += "E - Negative equity";
                }
                else if (c == 'A')
                {
                    remark += "A - Adverse opinion of the audited financial report";
                }
                else if (c == 'D')
                {
                    remark += "D - Disclaimer opinion of the audited financial report";
                }
                else if (c == 'L')
                {
                    remark += "L - Late submission of financial report";
                }
                else if (c == 'S')
                {
                    remark += "S - No sales based on latest financial report";
                }
                else if (c == 'C')
                {
                    remark += "C - Lawsuit against Listed Company, its subsidiary, and/or member of Board of Directors and Board of Commisioners of Listed Company which has Material impact";
                }
                else if (c == 'Q')
                {
                    remark += "Q - Restriction of business activity of Listed Company and/or its subsidiary by regulator";
                }
                else if (c == 'Y')
                {
                    remark += "Y - Listed Company has not held Annual General Meeting of Shareholders until 6 (six) months after the end of previous year";
                }
                else if (c == 'F')
                {
                    remark += "F - Administrative sanction from OJK due to minor offense";
                }
                else if (c == 'G')
                {
                    remark += "G - Administrative sanction from OJK due to moderate offense";
                }
                else if (c == 'V')
                {
                    remark += "V - Administrative sanction from OJK due to serious offense";
                }
                else if (c == 'X')
                {
                    remark += "X - Watchlist";
                }
                remark += Environment.NewLine;
            }
            return remark;
        }
        /// <summary>
        /// Returns the board name for the three board codes and "" for any other code.
        /// </summary>
        public static string GetInfoPapan(string data)
        {
            string remark = "";
            switch (data)
            {
                case "ACX":
                    remark += "Papan Akselerasi";
                    break;
                case "DBX":
                    remark += "Papan Pengembangan";
                    break;
                case "MBX":
                    remark += "Papan Utama";
                    break;
                default:
                    break;
            }
            return remark;
        }
        /// <summary>
        /// Splits Qty into MaxSplit parts: all but the last get floor(Qty / MaxSplit), and the last
        /// gets what remains. Example: 10 into 3 gives 3, 3, 4. MaxSplit 0 returns an empty array.
        /// </summary>
        public static double[] GetSplitNormal(double Qty, int MaxSplit)
        {
            double[] retval = new double[MaxSplit];
            double temp = Qty;
            for (int i = 0; i < MaxSplit; i++)
            {
                if (i == MaxSplit - 1)
                {
                    retval[i] = temp;
                }
                else
                {
                    retval[i] = Math.Floor((double)(Qty / MaxSplit));
                }
                temp -= retval[i];
            }

            return retval;
        }
        /// <summary>
        /// Starts every part at MinRange (default MinSplitLot) and spreads the rest evenly with a
        /// random 95% to 105% factor. Each share is floored and capped so the part stays at or
        /// below MaxRange (default MaxLotPerOrder), and any leftover goes to parts in order up to
        /// MaxRange. Example: 10 into 3 with minimum 1 starts at 1, 1, 1 with 7 remaining. Each
        /// share, about 2.33 times the factor, floors to 2, giving 3, 3, 3 with 1 left, which goes
        /// to the first part: 4, 3, 3. Any amount above MaxRange times MaxSplit is left out.
        /// </summary>
        public static double[] GetSplitRandom(double Qty, int MaxSplit, double MinRange = 0, double MaxRange = 0)
        {
            if (MinRange <= 0) MinRange = MinSplitLot;
            if (MaxRange <= 0) MaxRange = MaxLotPerOrder;
            Random random = new Random();
            List<double> lots = new List<double>(Enumerable.Repeat(MinRange, MaxSplit));
            double totalOriginalLots = lots.Sum();
            double remaining = Qty - totalOriginalLots;
            double sisa = remaining;
            for (int i = 0; i < MaxSplit; i++)
            {
                // All parts start equal, so each proportion is 1 / MaxSplit.
                double proporsi = lots[i] / totalOriginalLots;
                double distribusi = remaining * proporsi;

                double faktor = random.NextDouble() * 0.1 + 0.95; //dari 95% - 105%
                distribusi *= faktor;
                distribusi = Math.Min(Math.Floor(distribusi), Math.Min(MaxRange - lots[i], sisa));

                lots[i] += distribusi;
                sisa -= distribusi;
            }
            for (int i = 0; sisa > 0 && i < MaxSplit; i++)
            {
                double tambah = Math.Min(sisa, MaxRange - lots[i]);
                lots[i] += tambah;
                sisa -= tambah;
            }
            return lots.ToArray();
        }
        /// <summary>
        /// A call with only two arguments picks this overload over the one with optional
        /// parameters. Each part starts at MinSplitLot, and each remaining whole unit goes to a
        /// part chosen uniformly at random. Example: 10 into 3 starts at 1, 1, 1 and hands out 7
        /// units at random, so the sum is 10 and each part is between 1 and 8.
        /// </summary>
        public static double[] GetSplitRandom(double Qty, int MaxSplit)
        {
            Random random = new Random();
            List<double> lots = new List<double>(Enumerable.Repeat((double)MinSplitLot, MaxSplit));

            // The count is floored, so a fractional Qty loses its fraction, and a Qty below
            // MinSplitLot times MaxSplit hands out nothing.
            for (int i = 0; i < (int)Math.Floor(Qty - (MinSplitLot * MaxSplit)); i++)
            {
                int index = random.Next(MaxSplit);
                lots[index]++;
            }

            return lots.ToArray();
        }
        /// <summary>
        /// Works like the two-argument split, but bounded. Parts start at MinRange, and each unit
        /// goes to a part picked with weight equal to its current size, skipping parts already at
        /// MaxRange, so larger parts tend to grow faster. Example: 10 into 3 with MinRange 1 and
        /// MaxRange 5 hands out 7 units with no part passing 5. Once every part reaches MaxRange,
        /// the rest is left out.
        /// </summary>
        public static double[] GetSplitRandomWithRange(double Qty, int MaxSplit, double MinRange, double MaxRange)
        {
            Random random = new Random();
            List<double> lots = new List<double>(Enumerable.Repeat(MinRange, MaxSplit));

            for (int i = 0; i < (int)Math.Floor(Qty - (MinRange * MaxSplit)); i++)
            {
                if (lots.All(l => l >= MaxRange)) break;
                int index = GetWeightedRandomIndex(lots, random);
                // Redraws until an index below MaxRange is picked; the check above guarantees that
                // at least one exists.
                while (lots[index] >= MaxRange)
                {
                    index = GetWeightedRandomIndex(lots, random);
                }
                lots[index]++;
            }

            return lots.ToArray();
        }
        /// <summary>
        /// Roulette selection: a random point in the total is walked down the parts until it drops
        /// to zero or below. Example: lots 1 and 3 give a total of 4; points up to 1 choose index 0
        /// and the rest choose index 1, so 25% against 75%. Index 0 is returned if rounding leaves
        /// the point above zero.
        /// </summary>
        static int GetWeightedRandomIndex(List<double> lots, Random random)
        {
            int defaultlist = 0;
            Double totalWeight = lots.Sum();
            double randomValue = random.NextDouble() * totalWeight;
            for (int i = 0; i < lots.Count; i++)
            {
                randomValue -= lots[i];
                if (randomValue <= 0)
                {
                    return i;
                }
            }

            return defaultlist;
        }
        public static bool IsWindows10()
        {
            return TALRANIA.Net.NonExecutableUpdate.NonExecutableUpdate.cekWindows10();
        }
        /// <summary>
        /// Probes for the AesCng type by its assembly-qualified name without throwing. The result
        /// is true only when the runtime can load that type.
        /// </summary>
        public static bool Is462Installed()
        {
            return Type.GetType("System.Security.Cryptography.AesCng, System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", false) != null;
        }
        /// <summary>
        /// Picks the logo resource for BrokerID. An unrecognised code gets logo_02 on the main form
        /// and Logo_Strade elsewhere. BZ has a logo here although GetUrlBroker has no case for it,
        /// so its web address comes from the default base or from WebServer.
        /// </summary>
        public static Image GetLogoBroker(bool isFormMain = true)
        {
            Image x = Resources.Logo_Strade;
            switch (BrokerID)
            {
                case "LH":
                    x = Resources.Logo_LH;
                    break;
                case "MI":
                    x = Resources.Logo_MI;
                    break;
                case "BZ":
                    x = Resources.Logo_BZ;
                    break;
                case "BR":
                    x = Resources.Logo_BR;
                    break;
                case "BB":
                    x = Resources.Logo_BB;
                    break;
                case "PS":
                    x = Resources.Logo_PS;
                    break;
                case "AH":
                    x = Resources.Logo_AH;
                    break;
                default:
                    if (isFormMain)
                    {
                        x = Resources.logo_02;
                    }
                    else
                    {
                        x = Resources.Logo_Strade;
                    }
                    break;
            }
            return x;
        }
        /// <summary>
        /// Returns the display name for BrokerID. Codes without a case, AH among them, get the
        /// default name.
        /// </summary>
        public static String GetCodeBroker()
        {
            string x = "S-Trade";
            switch (BrokerID)
            {
                case "LH":
                    x = "Orchid";
                    break;
                case "MI":
                    x = "Harbor Online Trading";
                    break;
                case "BZ":
                    x = "Summit Online Trading";
                    break;
                case "BR":
                    x = "Meridian Online Trading";
                    break;
                case "BB":
                    x = "Cedar Online Trading";
                    break;
                case "PS":
                    x = "Lotus Online Trading";
                    break;
                default:
                    x = "S-Trade";
                    break;
            }
            return x;
        }
        /// <summary>
        /// Abbreviates values of 1,000 and above with K, M, B or T and at most two decimals.
        /// Smaller values are printed with group separators and no decimals, and the sign is kept.
        /// Example: -1234567 gives "-1.23 M". 999.6 is below the K threshold, so it rounds to
        /// "1,000" without a suffix.
        /// </summary>
        public static string FormatNumber(double num)
        {
            Boolean iMinus = false;
            if (num < 0)
            {
                num *= -1;
                iMinus = true;
            }
            string sign = iMinus ? "-" : "";
            if (num >= 1000000000000) // Trillion
            {
                return sign + (num / 1000000000000).ToString("0.##") + " T";
            }
            else if (num >= 1000000000) // Billion
            {
                return sign + (num / 1000000000).ToString("0.##") + " B";
            }
            else if (num >= 1000000) // Million
            {
                return sign + (num / 1000000).ToString("0.##") + " M";
            }
            else if (num >= 1000) // Thousand
            {
                return sign + (num / 1000).ToString("0.##") + " K";
            }
            if (iMinus) num *= -1;
            return num.ToString("#,0");
        }

        /// <summary>
        /// Requests the saved watchlists of the logged-in UserId as plain text; ResultFavStock
        /// parses the reply.
        /// </summary>
        public static void AddFavStock()
        {
            Intraday.HttpWebRequestState<string> hwrs = new Intraday.HttpWebRequestState<string>();
            string url = Program.UrlAB + "WebTrading/pFavStocks?UserID=" + DSetTALRANIA.LoginData.UserId + "&UserLoginToken=TEST_ONLY";
            hwrs.StartRequestPlain(url, ResultFavStock);
        }
        public static List<Watchlist> WatchlistData = new List<Watchlist>();
        /// <summary>
        /// Parses the watchlist text: '1' ends a watchlist, '-' separates codes, and lists are
        /// named by position. Example: "AAA-BBB-1CCC-1" gives "Watchlist 1" with AAA and BBB, and
        /// "Watchlist 2" with CCC. The list is cleared before the empty check, so an empty reply
        /// leaves no watchlists.
        /// </summary>
        static void ResultFavStock(string dt)
        {
            Console.WriteLine("LOAD " + dt);
            WatchlistData.Clear();
            if (string.IsNullOrEmpty(dt)) return;

            string[] splitted = dt.Split('1');
            int number_of_column = 1;
            foreach (var item in splitted)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    Watchlist watchlist = new Watchlist();
                    watchlist.Name = "Watchlist " + number_of_column.ToString();
                    List<string> codeList = new List<string>();
                    foreach (var i in item.Split('-'))
                    {
                        if (!string.IsNullOrEmpty(i))
                        {
                            codeList.Add(i);
                        }
                    }
                    watchlist.CodeList = codeList;
                    WatchlistData.Add(watchlist);
                    number_of_column++;
                }
            }
        }

        /// <summary>
        /// Encodes WatchlistData in the same format, posts it with the user ID and writes it to
        /// StockView.txt in Temps. An empty watchlist adds nothing, not even its '1', so after a
        /// reload the later lists shift down and are renamed.
        /// </summary>
        public static void SaveFavStock()
        {
            string mergedFavStockValue = "";
            foreach (var item in WatchlistData)
            {
                string valueperwatchlist = "";
                foreach (var item2 in item.CodeList)
                {
                    valueperwatchlist += item2 + "-";
                }
                mergedFavStockValue += valueperwatchlist;
                if (!string.IsNullOrEmpty(valueperwatchlist))
                {
                    mergedFavStockValue += "1";
                }
            }
            Console.WriteLine("SAVE " + mergedFavStockValue);

            Intraday.HttpWebRequestState<string> hwrs = new Intraday.HttpWebRequestState<string>();
            string url = Program.UrlAB + "WebTrading/pSetFavStocks";

            string json = "{\"UserID\": \"" + DSetTALRANIA.LoginData.UserId + "\",\"FavStocks\": \"" + mergedFavStockValue + "\",\"UserLoginToken\": \"TEST_ONLY\"}";
            hwrs.StartRequestPlain(url, ResultSaveFavStock, "POST", json);
            WritetoText.WriteText(TempsPath + "\\StockView.txt", mergedFavStockValue);
        }
        /// <summary>
        /// The reply to the save is not used.
        /// </summary>
        static void ResultSaveFavStock(string dt)
        {

        }

        public class Watchlist
        {
            public string Name { get; set; }
            public List<string> CodeList { get; set; }
        }

        public static List<OrderSplit> ListOrderSplit = new List<OrderSplit>();
        public class OrderSplit
        {
            public string ClientID { get; set; }
            public string Board { get; set; }
            public string BuySell { get; set; }
            public string StockID { get; set; }
            public string Price { get; set; }
            public string Qty { get; set; }
            public string TradeLimit { get; set; }
            public string Balance { get; set; }
            public string OrderExpire { get; set; }
            public string Day { get; set; }
            public string TotalCounterSplit { get; set; }
            public string OrderBasket { get; set; }
            public string BasketSendTime { get; set; }
            public string ClientOrderId { get; set; }
            public DateTime SendTime { get; set; }
            public bool Send { get; set; }
        }

        public static double MaxSplit = 50;
        /// <summary>
        /// Default starting size of each part in the random split helpers.
        /// </summary>
        public static double MinSplitLot = 1;
    }
}
