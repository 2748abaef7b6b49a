/*
 * Builds one test environment per test. It starts a TradingServer.Server on the given port, with
 * its web side on port + 1, and connects the program's SecureClientSocket to it over loopback. The
 * RT and IQP channels are wired to that socket with the S21DSet as their data queue, and all of
 * them are written into Program's static fields by reflection, so the windows find them as in the
 * running program. Nothing arrives unless Pump drains the data set's queues and the message loop,
 * so every wait for the server goes through it. With a user, the constructor also logs on, loads
 * stocks and clients and shows a FormMain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The test fixture: the stand-in server on a port (its web port the next one), the program's
    /// socket, data set, RT and IQP channels wired and set in Program's statics as Program sets them.
    /// With a user, he is logged on with the stock and client lists loaded, and the main window (timers
    /// off, its Load not run: that runs the whole program) is shown as the parent of the windows opened.
    /// </summary>
    sealed class Desk : IDisposable
    {
        /// <summary>
        /// Program is looked up by its full name in the application's assembly, and its static
        /// fields are reached only through reflection.
        /// </summary>
        static readonly Type Prog = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Program");
        /// <summary>
        /// Ends with a separator so file names can be appended by plain concatenation, as Dir +
        /// "TALRANIA.Net.xml" does.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "TALRANIA.Tests") + Path.DirectorySeparatorChar;
        public readonly TradingServer.Server Server;
        public readonly SecureClientSocket Socket;
        public readonly S21DSet DSet = new S21DSet();
        public readonly RTCommunication RT = new RTCommunication();
        public readonly IqpCommunication Iqp = new IqpCommunication();
        public readonly FormMain Main;
        public readonly FormsCollectionManager Forms;

        /// <summary>
        /// GetField with no binding flags finds only public fields, so a misspelt or non-public
        /// name gives null and SetValue then throws a NullReferenceException.
        /// </summary>
        public static void Set(string name, object value) { Prog.GetField(name).SetValue(null, value); }
        public static object Get(string name) { return Prog.GetField(name).GetValue(null); }

        public Desk(int port, string user = "BUDI", string password = "budi123")
        {
            Directory.CreateDirectory(Dir);
            // Copies the shipped .gxl grid layouts from the source tree, five folders above the
            // test output, into Dir, overwriting earlier copies, so windows that load layouts from
            // LayoutsPath find them.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "TALRANIA.Net.NonExecutableUpdate", "src", "Resources"), "*.gxl"))
                File.Copy(f, Dir + Path.GetFileName(f), true);
            // The server reads its market data from the data folder beside the test binaries and
            // serves the web side on port + 1, which is why the URLs below use port + 1 and why
            // tests needing their own server pick ports two apart.
            Server = new TradingServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), port, port + 1);
            DSet.InitHelper();
            Socket = new SecureClientSocket(port, IPAddress.Loopback, port, false, false);
            DSet.ClientSocket = Socket;
            RT.Initialize(Socket);
            RT.DataQueue = DSet;
            Iqp.Initialize(Socket);
            Iqp.DataQueue = DSet;
            Socket.AddSocket();
            Socket.Connect("127.0.0.1", port);
            // Connecting completes asynchronously, so the constructor waits through Pump and fails
            // the test after 10 s.
            Assert.True(Pump(() => Socket.Connected), "not connected");
            // Each name must match a public static field of Program exactly, or Set throws.
            Set("AllComm", Socket);
            Set("RTradeComm", RT);
            Set("IqpInfoComm", Iqp);
            Set("DSetTALRANIA", DSet);
            Set("LayoutsPath", Dir);
            Set("TempsPath", Dir);
            // Every web address uses the server's web port: for port 47840 that is 47841.
            Set("UrlAB", "http://127.0.0.1:" + (port + 1) + "/");
            Set("ServerWeb", "http://127.0.0.1:" + (port + 1) + "/WebConsole/Intraday/");
            Set("ServerIntraday", "http://127.0.0.1:" + (port + 1) + "/Intraday/");
            Set("IsConfimOrder", false);
            // ePINState is nested in Program, so its value is parsed from its name. Starting at
            // eStLogoff means PIN-gated windows ask for the PIN unless a test sets eStLogin.
            Set("PINState", Enum.Parse(Prog.GetNestedType("ePINState"), "eStLogoff"));
            Set("ClientIDSelectedIndex", 0);   // the first client, as at the start
            // With a null user the fixture stops here: there is no log-on and no data, and Main
            // and Forms stay null, which Dispose allows for Main.
            if (user == null)
                return;

            bool logged = false;
            // The handler sets a captured local flag that the Pump condition below reads.
            DSet.OnLoginData += (s, e) => logged = true;
            Socket.SendDataRT(RT.RTFraming.CreateFrame(new RTLogOnData { UserId = user, Password = password, AppCode = "S-TradeOT01", TerminalId = "127.0.0.1|test^", TradingChannel = "1", Version = "1.0" }, 0));
            // Mirrors the user and terminal sent in the log-on frame into LoginData.
            DSet.LoginData.UserId = user;
            DSet.LoginData.TerminalId = "127.0.0.1|test^";
            // Log-on counts as done only once the event has fired and the user is also found in
            // RTUser.
            Assert.True(Pump(() => logged && DSet.RTUser.FindByUserID(user) != null), "no log-on");
            // The first request starts at 0, and each OnAllStockBlock asks again from
            // DSet.ProgressSendStock, so the list is fetched block by block until all have come.
            DSet.OnAllStockBlock += (s, e) => RT.RequestAllStock(0, DSet.ProgressSendStock, "100");
            RT.RequestAllStock(0, 0, "100");
            RT.RequestAllClient(user);
            // The server data is expected to hold exactly 25 stocks; with any other count this
            // wait times out.
            Assert.True(Pump(() => DSet.Stock.Count == 25 && DSet.Client.Count > 0), "no stocks or clients");

            Main = NewMain();
            // Builds a delegate equal to the designer's FormMain_Load handler (same target and
            // method), which is what lets -= remove it, so Show below does not run the whole
            // program.
            Main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Main, "FormMain_Load");
            // Fills the stock code and name lists from the loaded stocks, in the same order, since
            // Load no longer runs.
            Main.ListStockID = DSet.Stock.Select(r => r.StockID).ToArray();
            Main.ListStockName = DSet.Stock.Select(r => r.StockName).ToArray();
            Main.Show();
            // The forms manager keeps workspaces in TALRANIA.Net.xml under Dir. It is put into
            // FormMain's private mFormCollection so that FormMain's own methods use this instance.
            Forms = new FormsCollectionManager("workspace0", new FileRepositoryManager(Dir + "TALRANIA.Net.xml"), Main);
            typeof(FormMain).GetField("mFormCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, Forms);
        }

        /// <summary>The main window as Program makes it, its timers off.</summary>
        public static FormMain NewMain()
        {
            // Every private Timer field is disabled right after construction, so no tick runs
            // during a test. AppFrmMain is then pointed at this window.
            var main = new FormMain();
            foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
                ((System.Windows.Forms.Timer)f.GetValue(main)).Enabled = false;
            Set("AppFrmMain", main);
            return main;
        }

        /// <summary>Drains the queues and the window messages until done holds (10 s at most).</summary>
        public bool Pump(Func<bool> done)
        {
            // Each pass runs every data-set queue once, then DoEvents, then checks done, so even a
            // condition already true costs one pass. With the 10 ms sleep, 10 s allows at most
            // about a thousand passes before it returns false.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                DSet.ProcessCommandRT();
                DSet.ProcessQueueQuote();
                DSet.ProcessQueueBestQuoteOrderBook();
                DSet.ProcessQueueTop20();
                DSet.ProcessQueueOrder();
                DSet.ProcessQueueTrade();
                Application.DoEvents();
                if (done())
                    return true;
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>An order of RINA's (client C003 sells, C001 buys) taken in by the stand-in as from her terminal.</summary>
        public void Enter(string buySell, string stock, double price, double lots)
        {
            // Holding Server.Market.Lock across both calls keeps entry and publication together
            // with respect to any other code that takes the same lock.
            lock (Server.Market.Lock)
            {
                var trades = new List<TradingServer.Trade>();
                // Sells come from client C003 and buys from C001, and lots become shares at 100 a
                // lot, so 3 lots give a Volume of 300. Board, type and expiry are fixed.
                var order = new TradingServer.Order { ClientId = buySell == "S" ? "C003" : "C001", UserId = "RINA", StockId = stock, Board = "RG", BuySell = buySell, Price = price, Volume = lots * 100, Expire = "0", Type = "LO" };
                Server.Market.Enter(order, trades);
                Server.Publish(new[] { order }, trades, order);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches every nested control by name. Single throws when none or more than one
            // control of type T has that name, so a renamed or duplicated control fails the test
            // at once.
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        public void Dispose()
        {
            // Child windows are closed first, then the main window, socket and server. Main is
            // null when the fixture was built with no user.
            FormsCollectionManager.CloseAllForm();
            if (Main != null)
                Main.Dispose();
            Socket.Dispose();
            Server.Dispose();
        }
    }
}
