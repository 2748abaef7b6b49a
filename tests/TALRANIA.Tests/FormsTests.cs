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
    /// The child windows as the main window opens them (FormsCollectionManager.DisplayForm),
    /// against the stand-in server, with the program's globals set as Program sets them.
    /// </summary>
    public class FormsTests
    {
        const int Port = 47840, WebPort = 47841;

        internal sealed class Desk : IDisposable
        {
            static readonly Type Prog = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Program");
            public readonly TradingServer.Server Server;
            public readonly SecureClientSocket Socket;
            public readonly S21DSet DSet = new S21DSet();
            public readonly RTCommunication RT = new RTCommunication();
            public readonly IqpCommunication Iqp = new IqpCommunication();
            public readonly FormMain Main;
            public readonly Form Parent;
            public readonly FormsCollectionManager Forms;

            public static void Set(string name, object value) { Prog.GetField(name).SetValue(null, value); }
            public static object Get(string name) { return Prog.GetField(name).GetValue(null); }

            public Desk(int port = Port, int webPort = WebPort)
            {
                string dir = Path.Combine(Path.GetTempPath(), "FormsTests") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                string layouts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_TALRANIANetNonExecutableUpdate", "src", "Resources");
                foreach (string f in Directory.GetFiles(layouts, "*.gxl"))
                    File.Copy(f, dir + Path.GetFileName(f), true);

                Server = new TradingServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), port, webPort);
                DSet.InitHelper();
                Socket = new SecureClientSocket(81, IPAddress.Loopback, port, false, false);
                DSet.ClientSocket = Socket;
                RT.Initialize(Socket);
                RT.DataQueue = DSet;
                Iqp.Initialize(Socket);
                Iqp.DataQueue = DSet;
                Socket.AddSocket();
                Socket.Connect("127.0.0.1", port);
                Assert.True(Pump(() => Socket.Connected), "not connected");

                Set("AllComm", Socket);
                Set("RTradeComm", RT);
                Set("IqpInfoComm", Iqp);
                Set("DSetTALRANIA", DSet);
                Set("LayoutsPath", dir);
                Set("ServerWeb", "http://127.0.0.1:" + webPort + "/WebConsole/Intraday/");
                Set("ServerIntraday", "http://127.0.0.1:" + webPort + "/Intraday/");
                Set("IsConfimOrder", false);
                Set("PINState", Enum.Parse(Prog.GetNestedType("ePINState"), "eStLogoff"));

                bool logged = false;
                DSet.OnLoginData += (s, e) => logged = true;
                Socket.SendDataRT(RT.RTFraming.CreateFrame(new RTLogOnData { UserId = "BUDI", Password = "budi123", AppCode = "S-TradeOT01", TerminalId = "127.0.0.1|test^", TradingChannel = "1", Version = "1.0" }, 0));
                DSet.LoginData.UserId = "BUDI";
                DSet.LoginData.TerminalId = "127.0.0.1|test^";
                Assert.True(Pump(() => logged), "no log-on");
                DSet.OnAllStockBlock += (s, e) => RT.RequestAllStock(0, DSet.ProgressSendStock, "100");
                RT.RequestAllStock(0, 0, "100");
                RT.RequestAllClient("BUDI");
                Assert.True(Pump(() => DSet.Stock.Count == 25 && DSet.Client.Count > 0), "no stocks or clients");

                // The main window is not started (its Load runs the whole program); a plain MDI
                // window holds the children, and the main window's timers stay off.
                Main = new FormMain();
                foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
                    ((System.Windows.Forms.Timer)f.GetValue(Main)).Enabled = false;
                Main.ListStockID = DSet.Stock.Select(r => r.StockID).ToArray();
                Main.ListStockName = DSet.Stock.Select(r => r.StockName).ToArray();
                Set("AppFrmMain", Main);
                Parent = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
                Parent.Show();
                Forms = new FormsCollectionManager("workspace0", new FileRepositoryManager(dir + "TALRANIA.Net.xml"), Parent);
                typeof(FormMain).GetField("mFormCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, Forms);
            }

            /// <summary>Drains the queues and the window messages until done holds (10 s at most).</summary>
            public bool Pump(Func<bool> done)
            {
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

            public static T Find<T>(Control form, string name) where T : Control
            {
                return (T)form.Controls.Find(name, true).Single();
            }

            public void Dispose()
            {
                FormsCollectionManager.CloseAllForm();
                Parent.Dispose();
                Main.Dispose();
                Socket.Dispose();
                Server.Dispose();
            }
        }

        [Fact]
        public void PinLoginDeniesAWrongPinAndLogsInWithTheRightOne()
        {
            using (var desk = new Desk())
            {
                var pin = Assert.IsType<Form003>(desk.Forms.DisplayForm(3));
                Desk.Find<TextBox>(pin, "txtPin").Text = "000000";
                Desk.Find<Button>(pin, "btnOK").PerformClick();
                Assert.True(desk.Pump(() => Desk.Find<Label>(pin, "lblStatus").Text != ""), "no answer to the wrong PIN");
                Assert.Equal("Invalid PIN", Desk.Find<Label>(pin, "lblStatus").Text);
                Assert.Equal("eStLogoff", Desk.Get("PINState").ToString());

                Desk.Find<TextBox>(pin, "txtPin").Text = "123456";
                Desk.Find<Button>(pin, "btnOK").PerformClick();
                Assert.True(desk.Pump(() => pin.IsDisposed), "PIN window still open");
                Assert.Equal("eStLogin", Desk.Get("PINState").ToString());
            }
        }

        [Fact]
        public void FastOrderFromTheOrderBookJoinsTheBookAndIsTracked()
        {
            using (var desk = new Desk())
            {
                desk.RT.RequestPinRT("BUDI", "123456");
                var book = Assert.IsType<Form600>(desk.Forms.DisplayForm(600));
                book.StockId = "BBCA";
                Assert.Equal("BBCA", book.StockId);
                // A second order book is another window, known to the links by its number.
                var second = Assert.IsType<Form600>(desk.Forms.DisplayForm(600));
                Assert.NotSame(book, second);
                Assert.Equal(2, second.Form600CountMe);

                var ticket = Assert.IsType<Form070>(desk.Forms.DisplayForm(70, 0, 0, 300, 120));
                ticket.SetData("BBCA", "9150");
                Desk.Find<TextBox>(ticket, "txtLot").Text = "3";
                Desk.Find<Button>(ticket, "btnBuy").PerformClick();
                Assert.True(desk.Pump(() => desk.DSet.Order.Any(o => o.StockID == "BBCA" && !string.IsNullOrEmpty(o.MarketOrderID) && o.MarketOrderID != "0")), "order not accepted");
                string marketOrderId = desk.DSet.Order.First(o => o.StockID == "BBCA").MarketOrderID;

                // The bid shows in the order book of BBCA.
                var grid = book.Controls.Find("cOrderBook", true).OfType<TALRANIA.Net.CustomizedControl.OrderBook>().Single().GridEXAdvOrderBook.GridEXObject;
                Assert.True(desk.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => grid.GetRow(i).Cells["BidPrice"].Text.Replace(",", "") == "9150")), "bid not in the book");

                // Order tracking by market order id shows the order in its queue.
                var tracking = Assert.IsType<Form357>(desk.Forms.DisplayForm(357));
                tracking.SetData(marketOrderId);
                var queue = Desk.Find<GridEXAdv>(tracking, "grdxTracking").GridEXObject;
                Assert.True(desk.Pump(() => queue.RowCount == 1), "no queue");
                Assert.Equal(marketOrderId, queue.GetRow(0).Cells["orderID"].Value);
                Assert.Equal(1, queue.GetRow(0).Cells["queue"].Value);
                Assert.StartsWith("BBCA B @ 9,150", Desk.Find<Label>(tracking, "lblInfo").Text);
            }
        }

        [Fact]
        public void IntradayChartShowsTheQuoteOfTheStockChosen()
        {
            using (var desk = new Desk())
            {
                var chart = Assert.IsType<Form302>(desk.Forms.DisplayForm(302));
                Desk.Find<CheckBox>(chart, "cb_Composite").Checked = false;
                Desk.Find<ComboBox>(chart, "comboBoxStock").SelectedItem = "BBCA";
                Label prev = Desk.Find<Label>(chart, "lblPrevIndex");
                Assert.True(desk.Pump(() => prev.Text == 9200.ToString("N2")), "no quote of BBCA: " + prev.Text);
            }
        }

        [Fact]
        public void ChangePasswordShowsTheServersAnswer()
        {
            using (var desk = new Desk())
            {
                var form = Assert.IsType<Form001>(desk.Forms.DisplayForm(1));
                Desk.Find<TextBox>(form, "txtOld").Text = "wrong";
                Desk.Find<TextBox>(form, "txtNew").Text = "budi456";
                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi457";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal("The new passwords do not match", Desk.Find<Label>(form, "lblStatus").Text);

                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi456";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                Assert.True(desk.Pump(() => Desk.Find<Label>(form, "lblStatus").Text != ""), "no answer");
                Assert.Equal("Old password is wrong", Desk.Find<Label>(form, "lblStatus").Text);

                Desk.Find<TextBox>(form, "txtOld").Text = "budi123";
                Desk.Find<TextBox>(form, "txtNew").Text = "budi456";
                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi456";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                Assert.True(desk.Pump(() => Desk.Find<Label>(form, "lblStatus").Text == "Password changed"), "password not changed");
            }
        }

        [Fact]
        public void RunningTradeFilterGivesTheTickedCodesOrKeepsTheOldOnCancel()
        {
            using (var desk = new Desk())
            {
                var keep = new System.Collections.Generic.List<string> { "TLKM" };
                System.Collections.Generic.List<string> idx, stock;
                // The dialog is modal: a timer ticks BBCA, unticks TLKM and presses OK (then Cancel).
                DialogResult press = DialogResult.OK;
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<Form7041>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    var stocks = Desk.Find<CheckedListBox>(dialog, "lstStock");
                    Assert.True(stocks.GetItemChecked(stocks.Items.IndexOf("TLKM")));
                    stocks.SetItemChecked(stocks.Items.IndexOf("TLKM"), false);
                    stocks.SetItemChecked(stocks.Items.IndexOf("BBCA"), true);
                    Desk.Find<Button>(dialog, press == DialogResult.OK ? "btnOK" : "btnCancel").PerformClick();
                };
                timer.Start();
                Assert.Equal(DialogResult.OK, Form7041.ShowFormFilter(new System.Collections.Generic.List<string>(), keep, out idx, out stock));
                Assert.Equal(new[] { "BBCA" }, stock);
                Assert.Empty(idx);

                press = DialogResult.Cancel;
                Assert.Equal(DialogResult.Cancel, Form7041.ShowFormFilter(new System.Collections.Generic.List<string>(), keep, out idx, out stock));
                timer.Stop();
                Assert.Equal(new[] { "TLKM" }, stock);
            }
        }

        [Fact]
        public void AnOrderWindowOpenedAgainComesBackNewNotDisposed()
        {
            using (var desk = new Desk())
            {
                Form first = desk.Forms.DisplayForm(21);
                Form again = desk.Forms.DisplayForm(21);
                Assert.True(first.IsDisposed);
                Assert.False(again.IsDisposed);
                Assert.True(again.Visible);
                // Forms that only the table names open nothing.
                Assert.Null(desk.Forms.DisplayForm(2));
            }
        }
    }
}
