/*
 * Tests FormMain as the MDI parent, each in its own Desk. Private FormMain methods are reached
 * through Call. Windows turns the visible child windows into one sorted string of names and
 * bounds, so two sets of windows compare as plain strings whatever order they opened in. Covered
 * are saving and reloading a workspace, passing a stock through a window link, opening the message
 * window for an exchange message, and the log-on window leading to a new main window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALRANIA.Net;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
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

        static void Call(FormMain main, string method, params object[] args)
        {
            // Picks the private overload by the runtime types of the arguments, so a boxed 5
            // matches an int parameter. A null argument would throw at GetType.
            typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(main, args);
        }

        static string Windows(FormMain main)
        {
            // Each entry is the name followed by the Bounds text, for example
            // Form704{X=400,Y=0,Width=600,Height=330}.
            return string.Join(" ", main.MdiChildren.Where(f => f.Visible).Select(f => f.Name + f.Bounds).OrderBy(s => s));
        }

        [Fact]
        public void WorkspaceSavedThenLoadedReopensTheSameWindowsAtTheSamePlaces()
        {
            using (var desk = new Desk(Port))
            {
                // On a 1024 x 768 client area the stored values are the pixels themselves.
                desk.Main.ClientSize = new Size(1024, 768);
                // Window 600 at left 0, width 400, and window 704 at left 400, width 600, share
                // the top 330 pixels side by side.
                desk.Forms.DisplayForm(600, 0, 0, 400, 330);
                desk.Forms.DisplayForm(704, 400, 0, 600, 330);
                string saved = Windows(desk.Main);
                Assert.Contains("Form704{X=400,Y=0,Width=600,Height=330}", saved);

                // Saves into workspace slot 5. LoadWorkspace takes no slot, and the test expects
                // it to bring back the windows just saved.
                Call(desk.Main, "SaveWorkspaceFormTag", 5);
                FormsCollectionManager.CloseAllForm();
                // One pump pass lets the closed windows leave MdiChildren.
                desk.Pump(() => true);
                Assert.Equal("", Windows(desk.Main));

                Call(desk.Main, "LoadWorkspace");
                // Reopening may take several passes, so the full string is compared on each one.
                Assert.True(desk.Pump(() => Windows(desk.Main) == saved), "workspace 5 gave: " + Windows(desk.Main));
            }
        }

        [Fact]
        public void AStockChosenInALinkedWindowGoesToTheOtherWindowsOfItsLink()
        {
            using (var desk = new Desk(Port))
            {
                // Only the first two books join link 1. The third must keep its stock.
                var one = (Form600)desk.Forms.DisplayForm(600);
                var two = (Form600)desk.Forms.DisplayForm(600);
                var three = (Form600)desk.Forms.DisplayForm(600);
                // The user puts the first two in link 1 with the link chooser of each.
                foreach (var book in new[] { one, two })
                {
                    // cboLink and its handler are private to FormChild. Setting SelectedIndex
                    // raises no SelectionChangeCommitted, so the handler is invoked as a user's
                    // pick would invoke it.
                    var link = (ComboBox)typeof(FormChild).GetField("cboLink", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(book);
                    link.SelectedIndex = 1;
                    typeof(FormChild).GetMethod("cboLink_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { link, EventArgs.Empty });
                }
                string before = three.StockId;

                // The source window is marked as the last active one before its stock changes.
                Desk.Set("LastActiveForm", one);
                one.CboStock = "BBCA";
                // The linked window follows at once, with no Pump in between.
                Assert.Equal("BBCA", two.StockId);
                Assert.Equal(before, three.StockId);
            }
        }

        [Fact]
        public void AnExchangeMessageOpensTheMessageWindowWithItsText()
        {
            using (var desk = new Desk(Port))
            {
                // The handler FormMain_Load attaches.
                desk.DSet.OnMessage += (EventHandler<RTMessageEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<RTMessageEventArgs>), desk.Main, "DSetTALRANIA_OnMessage");
                // The message is queued as an RT command and processed once, which raises
                // OnMessage.
                desk.DSet.PushCommand(new RTData(new RTMessageData { From = "IDX", To = "BUDI", Message = "Trading halt BBCA" }));
                desk.DSet.ProcessCommandRT();
                // Exactly one Form999 must be open, holding the message text.
                Assert.Equal("Trading halt BBCA", desk.Main.MdiChildren.OfType<Form999>().Single().lblMessage.Text);
            }
        }

        [Fact]
        public void LogOnInTheLogOnWindowLeadsToTheMainWindowOfTheUser()
        {
            // A null user leaves this Desk connected but not logged on, on its own port.
            using (var desk = new Desk(Port + 10, null))
            {
                // As Program runs them once connected: the log-on window, then the main window.
                Desk.Set("ProgramState", Enum.Parse(Desk.Get("ProgramState").GetType(), "eStLogin"));
                var logOn = new FormLogOn();
                logOn.Show();
                // The log-on window loads the stocks first, and its label reports when that is
                // finished.
                Assert.True(desk.Pump(() => Desk.Find<Label>(logOn, "lblLoading").Text == "Data loading finished"), "stocks not loaded");
                // The id is typed in lower case, yet lblUser is expected to start with it in upper
                // case.
                Desk.Find<TextBox>(logOn, "txtUserId").Text = "budi";
                Desk.Find<TextBox>(logOn, "txtPassword").Text = "budi123";
                Desk.Find<Button>(logOn, "btnLogin").PerformClick();
                Assert.True(desk.Pump(() => logOn.IsDisposed), "log-on window still open");
                // A successful log-on disposes the window and moves ProgramState to eStRun.
                Assert.Equal("eStRun", Desk.Get("ProgramState").ToString());

                // NewMain leaves FormMain_Load attached, so showing this window runs it, and the
                // wait below expects clients and their stocks to be loaded.
                using (FormMain main = Desk.NewMain())
                {
                    main.Show();
                    Assert.StartsWith("BUDI - V.", Desk.Find<Label>(main, "lblUser").Text);
                    Assert.True(desk.Pump(() => desk.DSet.Client.Count > 0 && desk.DSet.Client_Stock.Count > 0), "portfolio not loaded");
                }
            }
        }
    }
}
