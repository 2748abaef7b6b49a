using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The order-entry and market controls on the program's own Program statics, talking to the
    /// stand-in trading server over loopback. Message boxes are answered by a timer.
    /// </summary>
    public class ControlsTests
    {
        const int Port = 47860;

        /// <summary>
        /// Answers every message box while the test runs: Yes where there is one, else OK. The
        /// captions of the boxes answered are kept, so a warning shows in the result.
        /// </summary>
        static System.Windows.Forms.Timer AnswerBoxes(System.Collections.Generic.List<string> captions)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    var buttons = f.Controls.OfType<Button>().ToList();
                    Button b = buttons.FirstOrDefault(x => x.Text.Replace("&", "") == "Yes") ?? buttons.FirstOrDefault(x => x.Text.Replace("&", "") == "OK");
                    if (b == null || !f.Modal)
                        continue;
                    captions.Add(f.Text);
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        static S21DSet.OrderRow OrderOf(S21DSet dset, string stock, string status)
        {
            return dset.Order.Select("StockID = '" + stock + "'").Cast<S21DSet.OrderRow>().FirstOrDefault(o => o.OrderStatus == status && o.OrderID != "0");
        }

        [Fact]
        public void BuyWindowSendsTheOrderEnteredAndWithdrawPanelWithdrawsIt()
        {
            var boxes = new System.Collections.Generic.List<string>();
            using (var desk = new Desk(Port))
            using (var form = new Form())
            using (AnswerBoxes(boxes))
            {
                // The buy window's body: the ticket beside the order book, the client list handed to it.
                var host = new OrderBuy { Dock = DockStyle.Fill };
                var buy = host.Controls.OfType<OrderBuyMini>().Single();
                var withdraw = new OrderWithdrawMini { Dock = DockStyle.Right };
                bool sent = false;
                buy.OnBuySendClick += (s, e) => sent = true;
                form.Controls.Add(host);
                form.Controls.Add(withdraw);
                form.Show();
                Assert.Equal("C001", buy.cboclientID.Text);

                // A known stock is picked in the stock box; the limit of the client follows.
                buy.StockId = "BBCA";
                Assert.True(desk.Pump(() => buy.StockId == "BBCA" && desk.DSet.GetLotSize("BBCA") == 100), "stock not taken");
                double limit = 0;
                desk.DSet.OnTradeLimitLastData += (s, e) => limit = e.TradeLimit;
                buy.ClientIDChange(buy.cboclientID.Text);
                Assert.True(desk.Pump(() => limit > 0), "no trading limit");

                // Over the client's trading limit a user who is not a controller is refused.
                buy.Price = "9250";
                buy.txtLot.Text = Math.Ceiling(limit / 925000 + 1).ToString("0");
                buy.BtnAddOrderRGBuyClick(this, EventArgs.Empty);
                Assert.Equal(new[] { "Confirmation", "Warning" }, boxes);
                Assert.False(sent);

                boxes.Clear();
                buy.Price = "9250";
                buy.txtLot.Text = "10";
                buy.BtnAddOrderRGBuyClick(this, EventArgs.Empty);
                Assert.Equal(new[] { "Confirmation" }, boxes);
                Assert.True(sent, "buy not sent");
                Assert.True(desk.Pump(() => OrderOf(desk.DSet, "BBCA", "O") != null), "buy not opened");
                S21DSet.OrderRow order = OrderOf(desk.DSet, "BBCA", "O");
                Assert.Equal("B", order.BuySell);
                Assert.Equal("C001", order.ClientID);
                Assert.Equal(9250.0, order.OrderPrice);
                Assert.Equal(10.0, order.OrderLot);

                withdraw.SetSelectedWithdraw(order.OrderID);
                withdraw.btnWithdraw_Click(this, EventArgs.Empty);
                Assert.True(desk.Pump(() => desk.DSet.Order.Select("OrderID = '" + order.OrderID + "'").Cast<S21DSet.OrderRow>().Any(o => o.OrderStatus == "W")), "not withdrawn");
                host.DestroyEvents();
            }
        }

        [Fact]
        public void SellWindowSendsTheOrderEnteredWithinTheStockBalance()
        {
            var boxes = new System.Collections.Generic.List<string>();
            using (var desk = new Desk(Port))
            using (var form = new Form())
            using (AnswerBoxes(boxes))
            {
                var host = new OrderSell { Dock = DockStyle.Fill };
                var sell = host.Controls.OfType<OrderSellMini>().Single();
                form.Controls.Add(host);
                form.Show();
                Assert.Equal("C001", sell.cboclientIDS.Text);

                string balance = null;
                desk.DSet.OnStockBalanceData += (s, e) => balance = e.Balance;
                sell.StockId = "BBCA";
                Assert.True(desk.Pump(() => balance != null), "no stock balance");
                Assert.Equal(50000, desk.DSet.doubletryparse(balance));

                // More shares than held: a user who is not a controller is refused.
                sell.Price = "9300";
                sell.txtLotS.Text = "501";
                sell.BtnAddOrderRGSellClick(this, EventArgs.Empty);
                Assert.Equal(new[] { "Confirmation", "Warning" }, boxes);

                boxes.Clear();
                sell.Price = "9300";
                sell.txtLotS.Text = "5";
                sell.BtnAddOrderRGSellClick(this, EventArgs.Empty);
                Assert.Equal(new[] { "Confirmation" }, boxes);
                Assert.True(desk.Pump(() => OrderOf(desk.DSet, "BBCA", "O") != null), "sell not opened");
                S21DSet.OrderRow order = OrderOf(desk.DSet, "BBCA", "O");
                Assert.Equal("S", order.BuySell);
                Assert.Equal(9300.0, order.OrderPrice);
                Assert.Equal(5.0, order.OrderLot);
                host.DestroyEvents();
            }
        }

        [Fact]
        public void PriceBoxOfTheSellTicketIsEnteredOnceAndTabMovesToItsLotBox()
        {
            using (new Desk(Port))
            using (var form = new Form())
            {
                var other = new TextBox { Dock = DockStyle.Top };
                var host = new OrderSell { Dock = DockStyle.Fill };
                var sell = host.Controls.OfType<OrderSellMini>().Single();
                form.Controls.Add(host);
                form.Controls.Add(other);
                form.Show();
                other.Focus();
                Application.DoEvents();

                // Focus leaves the text box for the ticket's price box. A box that raises Enter again
                // inside its own Enter handler would overflow the stack: the tenth Enter ends it.
                int entered = 0;
                sell.Enter += (s, e) => { if (++entered == 10) throw new InvalidOperationException("Enter raised again"); };
                sell.txtPriceS.Focus();
                Application.DoEvents();
                Assert.Equal(1, entered);

                // Tab pressed in the price box reaches it as X delivers a key (SendKeys needs the
                // active window of a window manager), and Application.DoEvents, the program's message
                // loop, hands it on.
                Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { sell.txtPriceS.Handle, Enum.Parse(msg, "WM_KEYDOWN"), (IntPtr)Keys.Tab, IntPtr.Zero });
                Application.DoEvents();
                Assert.True(sell.txtLotS.Focused, "Tab did not move to the lot box");
                host.DestroyEvents();
            }
        }

        [Fact]
        public void QuoteGridShowsTheQuotesOfTheListedCodes()
        {
            using (var desk = new Desk(Port))
            using (var form = new Form())
            {
                var quote = new Quote { Dock = DockStyle.Fill };
                form.Controls.Add(quote);
                form.Show();
                quote.ListData.Add("BBCA");
                quote.ListData.Add("ASII");
                quote.subscribe_data_quote();
                var grid = quote.GridEXQuote.GridEXObject;
                Assert.True(desk.Pump(() => grid.RowCount == 2), "quotes not shown");
                Assert.Equal(9200.0, Convert.ToDouble(Enumerable.Range(0, 2).Select(i => grid.GetRow(i)).Single(r => (string)r.Cells["Code"].Value == "BBCA").Cells["ClosePrice"].Value));

                quote.Deinteresting("ASII");
                Assert.True(desk.Pump(() => grid.RowCount == 1), "removed code still shown");
                Assert.Equal("BBCA", grid.GetRow(0).Cells["Code"].Value);
                quote.DestroyEvents();
            }
        }
    }
}
