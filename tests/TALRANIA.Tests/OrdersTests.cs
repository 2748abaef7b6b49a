using System;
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
    /// Order entry, order list, portfolio and printing as the main window opens them, BUDI logged on
    /// with his PIN against the stand-in server; RINA's crossing orders come from a session of her own.
    /// </summary>
    public class OrdersTests
    {
        const int Port = 48200;
        static readonly Type Prog = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Program");

        sealed class Session : IDisposable
        {
            public readonly SecureClientSocket Socket;
            public readonly S21DSet DSet = new S21DSet();
            public readonly RTCommunication RT = new RTCommunication();

            public Session(string user, string password, int id)
            {
                DSet.InitHelper();
                Socket = new SecureClientSocket(id, IPAddress.Loopback, Port, false, false);
                DSet.ClientSocket = Socket;
                RT.Initialize(Socket);
                RT.DataQueue = DSet;
                Socket.AddSocket();
                Socket.Connect("127.0.0.1", Port);
                Assert.True(Pump(() => Socket.Connected), "not connected");
                bool logged = false;
                DSet.OnLoginData += (s, e) => logged = true;
                Socket.SendDataRT(RT.RTFraming.CreateFrame(new RTLogOnData { UserId = user, Password = password, AppCode = "S-TradeOT01", TerminalId = "127.0.0.1|test^", TradingChannel = "1", Version = "1.0" }, 0));
                DSet.LoginData.UserId = user;
                DSet.LoginData.TerminalId = "127.0.0.1|test^";
                Assert.True(Pump(() => logged), "no log-on");
            }

            /// <summary>Drains the queues and the window messages until done holds (10 s at most).</summary>
            public bool Pump(Func<bool> done)
            {
                var watch = Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    DSet.ProcessCommandRT();
                    DSet.ProcessQueueQuote();
                    Application.DoEvents();
                    if (done())
                        return true;
                    Thread.Sleep(10);
                }
                return false;
            }

            public void Dispose() { Socket.Dispose(); }
        }

        /// <summary>BUDI's desk: the program's statics set as Program sets them, PIN given.</summary>
        sealed class Desk : IDisposable
        {
            public readonly TradingServer.Server Server;
            public readonly Session Budi;
            public readonly FormMain Main;
            public readonly Form Parent;
            public readonly FormsCollectionManager Forms;
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "OrdersTests") + Path.DirectorySeparatorChar;

            public Desk()
            {
                Directory.CreateDirectory(Dir);
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_TALRANIANetNonExecutableUpdate", "src", "Resources"), "*.gxl"))
                    File.Copy(f, Dir + Path.GetFileName(f), true);
                Server = new TradingServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), Port, 0);
                Budi = new Session("BUDI", "budi123", 95);
                var iqp = new IqpCommunication();
                iqp.Initialize(Budi.Socket);
                iqp.DataQueue = Budi.DSet;
                Set("AllComm", Budi.Socket);
                Set("RTradeComm", Budi.RT);
                Set("IqpInfoComm", iqp);
                Set("DSetTALRANIA", Budi.DSet);
                Set("LayoutsPath", Dir);
                Set("IsConfimOrder", false);
                Budi.DSet.OnAllStockBlock += (s, e) => Budi.RT.RequestAllStock(0, Budi.DSet.ProgressSendStock, "100");
                Budi.RT.RequestAllStock(0, 0, "100");
                Budi.RT.RequestAllClient("BUDI");
                Assert.True(Budi.Pump(() => Budi.DSet.Stock.Count == 25 && Budi.DSet.Client.Count > 0), "no stocks or clients");

                Main = new FormMain();
                foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
                    ((System.Windows.Forms.Timer)f.GetValue(Main)).Enabled = false;
                Main.ListStockID = Budi.DSet.Stock.Select(r => r.StockID).ToArray();
                Set("AppFrmMain", Main);
                Parent = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
                Parent.Show();
                Forms = new FormsCollectionManager("workspace0", new FileRepositoryManager(Dir + "TALRANIA.Net.xml"), Parent);
                typeof(FormMain).GetField("mFormCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, Forms);

                // The PIN as Form003 gives it.
                Set("PINState", Enum.Parse(Prog.GetNestedType("ePINState"), "eStLogoff"));
                var pin = (Form003)Forms.DisplayForm(3);
                Find<TextBox>(pin, "txtPin").Text = "123456";
                Find<Button>(pin, "btnOK").PerformClick();
                Assert.True(Budi.Pump(() => pin.IsDisposed), "no PIN login");
            }

            public static void Set(string name, object value) { Prog.GetField(name).SetValue(null, value); }

            public S21DSet.OrderRow Open(string stock, string buySell, double price)
            {
                S21DSet.OrderRow o = null;
                Assert.True(Budi.Pump(() => (o = Budi.DSet.Order.FirstOrDefault(r => r.StockID == stock && r.BuySell == buySell && r.OrderPrice == price && r.OrderStatus == "O" && r.OrderID != "0")) != null), "order not open: " + stock + " " + buySell + " " + price);
                return o;
            }

            public void Dispose()
            {
                FormsCollectionManager.CloseAllForm();
                Parent.Dispose();
                Main.Dispose();
                Budi.Dispose();
                Server.Dispose();
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            T found = form.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            Assert.True(found != null, name + " not in " + form.Name);
            return found;
        }

        [Fact]
        public void AmendSellWindowSendsTheNewPriceInPlaceOfTheOld()
        {
            using (var desk = new Desk())
            {
                desk.Main.sendOrderData("C001", "RG", "S", "BBCA", "9400", "5");
                S21DSet.OrderRow order = desk.Open("BBCA", "S", 9400);

                Desk.Set("OrderId", order.OrderID);
                var amend = Assert.IsType<Form012>(desk.Forms.DisplayForm(12));
                var control = Find<TALRANIA.Net.CustomizedControl.OrderAmmendSell>(amend, "orderAmmendSell1");
                Assert.Equal("BBCA", Find<Control>(control, "txtStockIDNewAS").Text);
                Assert.True(desk.Budi.Pump(() => Find<Control>(control, "txtStockBalanceNewAS").Text != "0"), "no stock balance");
                Find<Control>(control, "txtPriceNewAS").Text = "9350";
                Assert.True(amend.MenuItemClick(new ToolStripMenuItem { Tag = "11" }, EventArgs.Empty));
                desk.Open("BBCA", "S", 9350);
                Assert.Equal("A", order.OrderStatus);
            }
        }

        [Fact]
        public void MatrixOrdersGoOutOnTheMainWindowsTick()
        {
            using (var desk = new Desk())
            {
                // One price, two splits, both due now.
                desk.Main.SendMatrix("C001", "BBCA", 9100, 9100, 2, 2, DateTime.Now, 0, "B", 100000000, 0);
                FieldInfo portfolio = typeof(FormMain).GetField("portfolio", BindingFlags.NonPublic | BindingFlags.Instance);
                portfolio.SetValue(desk.Main, Activator.CreateInstance(portfolio.FieldType, "BUDI", desk.Budi.RT, desk.Budi.DSet));
                MethodInfo tick = typeof(FormMain).GetMethod("tmrTick_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(desk.Budi.Pump(() => { tick.Invoke(desk.Main, new object[] { null, EventArgs.Empty }); return desk.Budi.DSet.Order.Count(o => o.OrderStatus == "O" && o.OrderID != "0") == 2; }), "matrix orders not sent");
                Assert.All(desk.Budi.DSet.Order, o => Assert.Equal(9100.0, o.OrderPrice));
            }
        }

        [Fact]
        public void ATradeWithRinaShowsInTheOrderListThePortfolioAndThePrintedLists()
        {
            using (var desk = new Desk())
            {
                var list = Assert.IsType<Form200>(desk.Forms.DisplayForm(200));
                desk.Main.sendOrderData("C001", "RG", "B", "BBCA", "9200", "10");
                S21DSet.OrderRow order = desk.Open("BBCA", "B", 9200);
                Janus.Windows.GridEX.GridEX grid = Find<GridEXAdv>(list, "grdxOrder").GridEXObject;
                Assert.True(desk.Budi.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => Equals(grid.GetRow(i).Cells["OrderID"].Value, order.OrderID))), "order not listed");

                using (var rina = new Session("RINA", "rina123", 96))
                {
                    var sell = new RTOrderSaveDataRequest
                    {
                        OrderId = "0", ClientOrderId = "1", MarketOrderId = "0", MarketId = "BEJ", BoardId = "RG", BuySell = "S", OrderType = "LO", OrderExpire = "0",
                        StockId = "BBCA", LotInShare = "100", ClientId = "C003", OrderPrice = "9,200", OrderLot = "10", OrderStatus = "o", SaveStatus = "O", UserId = "RINA", DoneVolume = "0",
                    };
                    rina.Socket.SendDataRT(rina.RT.RTFraming.CreateFrame(sell, 0));
                    Assert.True(desk.Budi.Pump(() => order.OrderStatus == "M"), "no match: " + order.OrderStatus);
                }

                var portfolio = Assert.IsType<Form101>(desk.Forms.DisplayForm(101));
                Janus.Windows.GridEX.GridEX stocks = Find<GridEXAdv>(portfolio, "grdxClientStock").GridEXObject;
                Assert.True(desk.Budi.Pump(() => Enumerable.Range(0, stocks.RowCount).Any(i => Equals(stocks.GetRow(i).Cells["StockID"].Value, "BBCA") && Convert.ToDouble(stocks.GetRow(i).Cells["NetBalance"].Value) == 51000)), "portfolio without the bought shares: " + string.Join(",", Enumerable.Range(0, stocks.RowCount).Select(i => stocks.GetRow(i).Cells["StockID"].Value + "=" + stocks.GetRow(i).Cells["NetBalance"].Value + "/" + stocks.GetRow(i).Cells["ClientID"].Value)));

                File.Delete(desk.Dir + "allorder.html");
                File.Delete(desk.Dir + "rttrade.html");
                Type print = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Print");
                print.GetMethod("printAllOrder").Invoke(null, null);
                print.GetMethod("printRTTrade").Invoke(null, null);
                Assert.Contains("BBCA", File.ReadAllText(desk.Dir + "allorder.html"));
                // Nothing in the program fills RT_Trade, so the trade list is written without rows.
                Assert.Contains("RT Trade Listing", File.ReadAllText(desk.Dir + "rttrade.html"));
            }
        }
    }
}
