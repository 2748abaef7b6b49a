using System;
using System.Diagnostics;
using System.Drawing;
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
    /// The main window as the MDI parent of the child windows: workspaces and stock links through
    /// FormMain's own methods, against the stand-in server.
    /// </summary>
    public class MainWindowTests
    {
        const int Port = 48100;

        sealed class Desk : IDisposable
        {
            static readonly Type Prog = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Program");
            readonly TradingServer.Server server = new TradingServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), Port, 0);
            readonly SecureClientSocket socket = new SecureClientSocket(83, IPAddress.Loopback, Port, false, false);
            public readonly S21DSet DSet = new S21DSet();
            public readonly FormMain Main = new FormMain();
            public readonly FormsCollectionManager Forms;

            public static void Set(string name, object value) { Prog.GetField(name).SetValue(null, value); }

            public Desk()
            {
                foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
                    ((System.Windows.Forms.Timer)f.GetValue(Main)).Enabled = false;
                string dir = Path.Combine(Path.GetTempPath(), "MainWindowTests") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_TALRANIANetNonExecutableUpdate", "src", "Resources"), "*.gxl"))
                    File.Copy(f, dir + Path.GetFileName(f), true);
                var rt = new RTCommunication();
                var iqp = new IqpCommunication();
                DSet.InitHelper();
                DSet.ClientSocket = socket;
                rt.Initialize(socket);
                rt.DataQueue = DSet;
                iqp.Initialize(socket);
                iqp.DataQueue = DSet;
                socket.AddSocket();
                socket.Connect("127.0.0.1", Port);
                Assert.True(Pump(() => socket.Connected), "not connected");
                Set("AllComm", socket);
                Set("RTradeComm", rt);
                Set("IqpInfoComm", iqp);
                Set("DSetTALRANIA", DSet);
                Set("LayoutsPath", dir);
                Set("TempsPath", dir);
                Set("AppFrmMain", Main);
                bool logged = false;
                DSet.OnLoginData += (s, e) => logged = true;
                socket.SendDataRT(rt.RTFraming.CreateFrame(new RTLogOnData { UserId = "BUDI", Password = "budi123", AppCode = "S-TradeOT01", TerminalId = "127.0.0.1|test^", TradingChannel = "1", Version = "1.0" }, 0));
                DSet.LoginData.UserId = "BUDI";
                Assert.True(Pump(() => logged), "no log-on");
                DSet.OnAllStockBlock += (s, e) => rt.RequestAllStock(0, DSet.ProgressSendStock, "100");
                rt.RequestAllStock(0, 0, "100");
                Assert.True(Pump(() => DSet.Stock.Count == 25), "no stocks");

                // The main window (timers off, above) is shown without its Load, which runs the whole
                // program; it is the MDI parent of the windows opened here.
                Main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Main, "FormMain_Load");
                Main.ListStockID = DSet.Stock.Select(r => r.StockID).ToArray();
                Main.ListStockName = DSet.Stock.Select(r => r.StockName).ToArray();
                Main.Show();
                Forms = new FormsCollectionManager("workspace0", new FileRepositoryManager(dir + "TALRANIA.Net.xml"), Main);
                typeof(FormMain).GetField("mFormCollection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Main, Forms);
            }

            public void Call(string method, params object[] args)
            {
                typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(Main, args);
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

            public void Dispose()
            {
                FormsCollectionManager.CloseAllForm();
                Main.Dispose();
                socket.Dispose();
                server.Dispose();
            }
        }

        static string Windows(FormMain main)
        {
            return string.Join(" ", main.MdiChildren.Where(f => f.Visible).Select(f => f.Name + f.Bounds).OrderBy(s => s));
        }

        [Fact]
        public void WorkspaceSavedThenLoadedReopensTheSameWindowsAtTheSamePlaces()
        {
            using (var desk = new Desk())
            {
                // On a 1024 x 768 client area the stored values are the pixels themselves.
                desk.Main.ClientSize = new Size(1024, 768);
                desk.Forms.DisplayForm(600, 0, 0, 400, 330);
                desk.Forms.DisplayForm(704, 400, 0, 600, 330);
                string saved = Windows(desk.Main);
                Assert.Contains("Form704{X=400,Y=0,Width=600,Height=330}", saved);

                desk.Call("SaveWorkspaceFormTag", 5);
                FormsCollectionManager.CloseAllForm();
                desk.Pump(() => true);
                Assert.Equal("", Windows(desk.Main));

                desk.Call("LoadWorkspace");
                Assert.True(desk.Pump(() => Windows(desk.Main) == saved), "workspace 5 gave: " + Windows(desk.Main));
            }
        }

        [Fact]
        public void AStockChosenInALinkedWindowGoesToTheOtherWindowsOfItsLink()
        {
            using (var desk = new Desk())
            {
                var one = (Form600)desk.Forms.DisplayForm(600);
                var two = (Form600)desk.Forms.DisplayForm(600);
                var three = (Form600)desk.Forms.DisplayForm(600);
                // The user puts the first two in link 1 with the link chooser of each.
                foreach (var book in new[] { one, two })
                {
                    var link = (ComboBox)typeof(FormChild).GetField("cboLink", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(book);
                    link.SelectedIndex = 1;
                    typeof(FormChild).GetMethod("cboLink_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { link, EventArgs.Empty });
                }
                string before = three.StockId;

                Desk.Set("LastActiveForm", one);
                one.CboStock = "BBCA";
                Assert.Equal("BBCA", two.StockId);
                Assert.Equal(before, three.StockId);
            }
        }

        [Fact]
        public void AnExchangeMessageOpensTheMessageWindowWithItsText()
        {
            using (var desk = new Desk())
            {
                // The handler FormMain_Load attaches.
                desk.DSet.OnMessage += (EventHandler<RTMessageEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<RTMessageEventArgs>), desk.Main, "DSetTALRANIA_OnMessage");
                desk.DSet.PushCommand(new RTData(new RTMessageData { From = "IDX", To = "BUDI", Message = "Trading halt BBCA" }));
                desk.DSet.ProcessCommandRT();
                Assert.Equal("Trading halt BBCA", desk.Main.MdiChildren.OfType<Form999>().Single().lblMessage.Text);
            }
        }
    }
}
