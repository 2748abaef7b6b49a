/*
 * Drives order entry, amending, matrix orders, the order list, the portfolio and the printed
 * reports on a Desk whose user has been logged in by PIN through PinDesk. Orders go out through
 * the main window's methods. Open then polls the local dataset, DSet.Order, until the order shows
 * as open with an order ID other than "0". Crossing orders entered with desk.Enter produce
 * matches. Shared state is set through Desk.Set before a window opens, since the windows read it.
 * Private members of FormMain and the Print type are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// Order entry, order list, portfolio and printing as the main window opens them, BUDI logged on
    /// with his PIN against the stand-in server; RINA's crossing orders are taken in by the stand-in.
    /// </summary>
    public class OrdersTests
    {
        /// <summary>
        /// Every test in this class opens its Desk on this port through PinDesk, inside a using
        /// block.
        /// </summary>
        const int Port = 48200;

        /// <summary>BUDI's desk, his PIN given.</summary>
        static Desk PinDesk()
        {
            var desk = new Desk(Port);
            // Sends the PIN over the desk's RT connection. The login state is then set directly
            // below.
            desk.RT.RequestPinRT("BUDI", "123456");
            // The enum type is taken from the current PINState value, so only the member name
            // eStLogin is needed here.
            Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));
            return desk;
        }

        /// <summary>
        /// Polls for the first order row matching stock, side and price with status "O" and an
        /// OrderID other than "0". The assignment inside the lambda keeps the matched row for the
        /// return. On a timeout the assertion fails with the order named.
        /// </summary>
        static S21DSet.OrderRow Open(Desk desk, string stock, string buySell, double price)
        {
            S21DSet.OrderRow o = null;
            Assert.True(desk.Pump(() => (o = desk.DSet.Order.FirstOrDefault(r => r.StockID == stock && r.BuySell == buySell && r.OrderPrice == price && r.OrderStatus == "O" && r.OrderID != "0")) != null), "order not open: " + stock + " " + buySell + " " + price);
            return o;
        }

        [Fact]
        public void AmendSellWindowSendsTheNewPriceInPlaceOfTheOld()
        {
            using (var desk = PinDesk())
            {
                // Client C001 sells 5 lots of BBCA at 9400 on board RG. All values are passed as
                // strings.
                desk.Main.sendOrderData("C001", "RG", "S", "BBCA", "9400", "5");
                S21DSet.OrderRow order = Open(desk, "BBCA", "S", 9400);

                // Set before DisplayForm(12), because the amend window is opened for the order
                // stored here. It shows that order's stock, BBCA.
                Desk.Set("OrderId", order.OrderID);
                var amend = Assert.IsType<Form012>(desk.Forms.DisplayForm(12));
                var control = Desk.Find<TALRANIA.Net.CustomizedControl.OrderAmmendSell>(amend, "orderAmmendSell1");
                Assert.Equal("BBCA", Desk.Find<Control>(control, "txtStockIDNewAS").Text);
                // The stock balance fills in after the window opens, so the test waits until it is
                // no longer "0".
                Assert.True(desk.Pump(() => Desk.Find<Control>(control, "txtStockBalanceNewAS").Text != "0"), "no stock balance");
                Desk.Find<Control>(control, "txtPriceNewAS").Text = "9350";
                // MenuItemClick must return true for the item tagged "11". The amended price then
                // shows as a new open order at 9350, and the old row's status becomes "A".
                Assert.True(amend.MenuItemClick(new ToolStripMenuItem { Tag = "11" }, EventArgs.Empty));
                S21DSet.OrderRow amended = Open(desk, "BBCA", "S", 9350);
                Assert.Equal("A", order.OrderStatus);

                // A client with no row in the local client table is amended all the same.
                desk.DSet.Client.Rows.Remove(desk.DSet.Client.FindByClientID("C001"));
                // Amends the already amended order, moving it from 9350 to 9300.
                Desk.Set("OrderId", amended.OrderID);
                amend = Assert.IsType<Form012>(desk.Forms.DisplayForm(12));
                control = Desk.Find<TALRANIA.Net.CustomizedControl.OrderAmmendSell>(amend, "orderAmmendSell1");
                Assert.True(desk.Pump(() => Desk.Find<Control>(control, "txtStockBalanceNewAS").Text != "0"), "no stock balance");
                Desk.Find<Control>(control, "txtPriceNewAS").Text = "9300";
                Assert.True(amend.MenuItemClick(new ToolStripMenuItem { Tag = "11" }, EventArgs.Empty));
                Open(desk, "BBCA", "S", 9300);
            }
        }

        [Fact]
        public void MatrixOrdersGoOutOnTheMainWindowsTick()
        {
            using (var desk = PinDesk())
            {
                // One price, two splits, both due now.
                desk.Main.SendMatrix("C001", "BBCA", 9100, 9100, 2, 2, DateTime.Now, 0, "B", 100000000, 0);
                FieldInfo portfolio = typeof(FormMain).GetField("portfolio", BindingFlags.NonPublic | BindingFlags.Instance);
                // The private portfolio field is filled, through reflection, with a new instance
                // built from the user name, the RT connection and the dataset. This happens before
                // the timer handler is run.
                portfolio.SetValue(desk.Main, Activator.CreateInstance(portfolio.FieldType, "BUDI", desk.RT, desk.DSet));
                MethodInfo tick = typeof(FormMain).GetMethod("tmrTick_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The timer handler is called directly on each poll, until exactly two open orders
                // with real IDs exist, one for each split.
                Assert.True(desk.Pump(() => { tick.Invoke(desk.Main, new object[] { null, EventArgs.Empty }); return desk.DSet.Order.Count(o => o.OrderStatus == "O" && o.OrderID != "0") == 2; }), "matrix orders not sent");
                // This checks every order row in the dataset, and all must be at 9100.
                Assert.All(desk.DSet.Order, o => Assert.Equal(9100.0, o.OrderPrice));

                // A range across the 5,000 price step (tick 10 below it, 25 from it) steps by the tick at each price.
                Assert.True(desk.Pump(() => desk.DSet.PriceFraksi.Count > 0), "no price steps");
                // Due an hour from now, so these orders stay in MatrixQueue where their prices can
                // be read.
                desk.Main.SendMatrix("C001", "TLKM", 4990, 5050, 1, 1, DateTime.Now.AddHours(1), 0, "B", 100000000, 0);
                var queue = (System.Collections.Generic.List<FormMain.OrderMatrix>)typeof(FormMain).GetField("MatrixQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(desk.Main);
                // From 4990 the tick of 10 gives 5000. From 5000 the tick of 25 gives 5025 and
                // then 5050, the top of the range.
                Assert.Equal(new[] { 4990.0, 5000, 5025, 5050 }, queue.Where(o => o.StockID == "TLKM").Select(o => o.Price));
                // A price between two steps drops to the step below it.
                Assert.Equal(5025, PriceFraksi.FloorPriceFraksi(5040));

                // Before the price steps have arrived, a price steps up by 1.
                Desk.Set("DSetTALRANIA", new S21DSet());
                Assert.Equal("5001", PriceFraksi.PriceUp(5000));
                Desk.Set("DSetTALRANIA", desk.DSet);
            }
        }

        [Fact]
        public void AmendByDragInTheOrderBookMovesOnlyTheSelectedOrdersOfTheDraggedStockAndSide()
        {
            using (var desk = PinDesk())
            {
                // TLKM's order comes first, so its amend, if one were sent, would come back before BBCA's.
                desk.Main.sendOrderData("C001", "RG", "B", "TLKM", "9150", "1");
                S21DSet.OrderRow tlkm = Open(desk, "TLKM", "B", 9150);
                desk.Main.sendOrderData("C001", "RG", "B", "BBCA", "9150", "1");
                S21DSet.OrderRow bbca = Open(desk, "BBCA", "B", 9150);
                // Both orders are marked as selected. Only BBCA's, which matches the dragged stock
                // and side, should move.
                tlkm.Selected = bbca.Selected = true;

                // The drag is described through shared state before window 28 opens: stock BBCA in
                // the Bid column, dragged from 9150 and dropped at 9175, with a limit.
                Desk.Set("dragStockID", "BBCA");
                Desk.Set("ColPos", "Bid");
                Desk.Set("dragPrice", 9150.0);
                Desk.Set("dropPrice", 9175.0);
                Desk.Set("Limit", "100000000");
                var amend = Assert.IsType<Form028>(desk.Forms.DisplayForm(28));
                Desk.Find<Button>(amend, "btn_Select").PerformClick();
                Open(desk, "BBCA", "B", 9175);
                // TLKM's order stays open, and no TLKM order appears at the drop price.
                Assert.Equal("O", tlkm.OrderStatus);
                Assert.DoesNotContain(desk.DSet.Order, o => o.StockID == "TLKM" && o.OrderPrice == 9175);
            }
        }

        [Fact]
        public void ATradeWithRinaShowsInTheOrderListThePortfolioAndThePrintedOrderList()
        {
            using (var desk = PinDesk())
            {
                // The order list is opened before the order is sent, so the new row has to reach
                // an already open window.
                var list = Assert.IsType<Form200>(desk.Forms.DisplayForm(200));
                desk.Main.sendOrderData("C001", "RG", "B", "BBCA", "9200", "10");
                S21DSet.OrderRow order = Open(desk, "BBCA", "B", 9200);
                Janus.Windows.GridEX.GridEX grid = Desk.Find<GridEXAdv>(list, "grdxOrder").GridEXObject;
                // Finds the order by comparing each row's OrderID cell with the row from the
                // dataset.
                Func<bool> listed = () => Enumerable.Range(0, grid.RowCount).Any(i => Equals(grid.GetRow(i).Cells["OrderID"].Value, order.OrderID));
                Assert.True(desk.Pump(listed), "order not listed");
                // Switching the filter to "Open" must still list the order, which is open at this
                // point.
                Desk.Find<ComboBox>(list, "cboCustom").SelectedItem = "Open";
                Assert.True(desk.Pump(listed), "open order not listed under Open");

                // A matching sell of 10 lots at 9200 crosses the buy, which should then show
                // status "M".
                desk.Enter("S", "BBCA", 9200, 10);
                Assert.True(desk.Pump(() => order.OrderStatus == "M"), "no match: " + order.OrderStatus);

                var portfolio = Assert.IsType<Form101>(desk.Forms.DisplayForm(101));
                Janus.Windows.GridEX.GridEX stocks = Desk.Find<GridEXAdv>(portfolio, "grdxClientStock").GridEXObject;
                // C001 holds 50,000 BBCA, and the 10 bought lots add 1,000 shares (9200 × 1,000 =
                // 9,200,000, the done amount below), so 50,000 + 1,000 = 51,000. On a timeout the
                // message lists every row's stock, balance and client.
                Assert.True(desk.Pump(() => Enumerable.Range(0, stocks.RowCount).Any(i => Equals(stocks.GetRow(i).Cells["StockID"].Value, "BBCA") && Convert.ToDouble(stocks.GetRow(i).Cells["NetBalance"].Value) == 51000)), "portfolio without the bought shares: " + string.Join(",", Enumerable.Range(0, stocks.RowCount).Select(i => stocks.GetRow(i).Cells["StockID"].Value + "=" + stocks.GetRow(i).Cells["NetBalance"].Value + "/" + stocks.GetRow(i).Cells["ClientID"].Value)));

                // An open order of another salesperson: each footer sums its own salesperson's orders.
                desk.Main.sendOrderData("C001", "RG", "B", "TLKM", "3500", "1");
                // Moves this open TLKM order to salesperson S02, so the report has a second
                // salesperson's footer.
                Open(desk, "TLKM", "B", 3500).SalesPersonID = "S02";
                // The old file is deleted first, so the read below can only see the file this
                // print writes.
                File.Delete(Desk.Dir + "allorder.html");
                // Print is found by name in the main assembly, and its static printAllOrder is
                // called with no arguments. It writes allorder.html under Desk.Dir.
                typeof(FormMain).Assembly.GetType("TALRANIA.Net.Print").GetMethod("printAllOrder").Invoke(null, null);
                string html = File.ReadAllText(Desk.Dir + "allorder.html");
                Assert.Contains("BBCA", html);
                // 9200 × 1,000 shares gives 9,200,000. Single requires exactly one footer to show
                // this total, the one for the salesperson whose order matched.
                Assert.Single(Regex.Matches(html, "Total Done Amount: " + 9200000.ToString("#,##0")));
            }
        }

        [Fact]
        public void PrintedTradeListListsTheTradeWithItsPriceLotAndCounterpartBroker()
        {
            using (var desk = PinDesk())
            {
                desk.Main.sendOrderData("C001", "RG", "B", "BBCA", "9200", "10");
                S21DSet.OrderRow order = Open(desk, "BBCA", "B", 9200);
                desk.Enter("S", "BBCA", 9200, 10);
                // Waits for both the match and exactly one row in RT_Trade.
                Assert.True(desk.Pump(() => order.OrderStatus == "M" && desk.DSet.RT_Trade.Count == 1), "no trade: " + order.OrderStatus);

                File.Delete(Desk.Dir + "rttrade.html");
                typeof(FormMain).Assembly.GetType("TALRANIA.Net.Print").GetMethod("printRTTrade").Invoke(null, null);
                string html = File.ReadAllText(Desk.Dir + "rttrade.html");
                Assert.Contains("<td style='font-size: 12px;'>" + order.MarketOrderID + "</td>", html);
                // Line breaks are stripped so the price cell and the lot cell, which are adjacent,
                // can be matched as one string.
                Assert.Contains("<td style='font-size: 12px;'>9200</td><td style='font-size: 12px;'>10</td>", html.Replace("\r", "").Replace("\n", ""));
                // The counterpart broker cell is expected to read ST.
                Assert.Contains("<td style='font-size: 12px;'>ST</td>", html);
                Assert.Contains("Total Buy Amount: " + 9200000.ToString("#,##0"), html);
            }
        }

        [Fact]
        public void PortfolioShowsStockAndMarketValueAndUnrealizedOfTheHoldings()
        {
            using (var desk = PinDesk())
            {
                // C001 holds 50,000 BBCA at 8,900 (last 9,200) and 100,000 TLKM at 3,500 (last 3,620).
                var portfolio = Assert.IsType<Form101>(desk.Forms.DisplayForm(101));
                Func<string, string> box = name => Desk.Find<Control>(portfolio, name).Text;
                // Stock value: 50,000 × 8,900 + 100,000 × 3,500 = 445,000,000 + 350,000,000 =
                // 795,000,000. The expected text uses N0, the same format as the box.
                Assert.True(desk.Pump(() => box("txtStockVal") == 795000000.0.ToString("N0")), "stock value: " + box("txtStockVal"));
                // Market value: 50,000 × 9,200 + 100,000 × 3,620 = 460,000,000 + 362,000,000 =
                // 822,000,000.
                Assert.Equal(822000000.0.ToString("N0"), box("txtMarketVal"));
                // Unrealized gain is market value minus stock value: 822,000,000 − 795,000,000 =
                // 27,000,000.
                Assert.Equal(27000000.0.ToString("N0"), box("txtUnrealized"));
            }
        }
    }
}
