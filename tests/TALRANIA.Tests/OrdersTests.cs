using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
        const int Port = 48200;

        /// <summary>BUDI's desk, his PIN given.</summary>
        static Desk PinDesk()
        {
            var desk = new Desk(Port);
            desk.RT.RequestPinRT("BUDI", "123456");
            Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));
            return desk;
        }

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
                desk.Main.sendOrderData("C001", "RG", "S", "BBCA", "9400", "5");
                S21DSet.OrderRow order = Open(desk, "BBCA", "S", 9400);

                Desk.Set("OrderId", order.OrderID);
                var amend = Assert.IsType<Form012>(desk.Forms.DisplayForm(12));
                var control = Desk.Find<TALRANIA.Net.CustomizedControl.OrderAmmendSell>(amend, "orderAmmendSell1");
                Assert.Equal("BBCA", Desk.Find<Control>(control, "txtStockIDNewAS").Text);
                Assert.True(desk.Pump(() => Desk.Find<Control>(control, "txtStockBalanceNewAS").Text != "0"), "no stock balance");
                Desk.Find<Control>(control, "txtPriceNewAS").Text = "9350";
                Assert.True(amend.MenuItemClick(new ToolStripMenuItem { Tag = "11" }, EventArgs.Empty));
                Open(desk, "BBCA", "S", 9350);
                Assert.Equal("A", order.OrderStatus);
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
                portfolio.SetValue(desk.Main, Activator.CreateInstance(portfolio.FieldType, "BUDI", desk.RT, desk.DSet));
                MethodInfo tick = typeof(FormMain).GetMethod("tmrTick_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(desk.Pump(() => { tick.Invoke(desk.Main, new object[] { null, EventArgs.Empty }); return desk.DSet.Order.Count(o => o.OrderStatus == "O" && o.OrderID != "0") == 2; }), "matrix orders not sent");
                Assert.All(desk.DSet.Order, o => Assert.Equal(9100.0, o.OrderPrice));
            }
        }

        [Fact]
        public void ATradeWithRinaShowsInTheOrderListThePortfolioAndThePrintedLists()
        {
            using (var desk = PinDesk())
            {
                var list = Assert.IsType<Form200>(desk.Forms.DisplayForm(200));
                desk.Main.sendOrderData("C001", "RG", "B", "BBCA", "9200", "10");
                S21DSet.OrderRow order = Open(desk, "BBCA", "B", 9200);
                Janus.Windows.GridEX.GridEX grid = Desk.Find<GridEXAdv>(list, "grdxOrder").GridEXObject;
                Assert.True(desk.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => Equals(grid.GetRow(i).Cells["OrderID"].Value, order.OrderID))), "order not listed");

                desk.Enter("S", "BBCA", 9200, 10);
                Assert.True(desk.Pump(() => order.OrderStatus == "M"), "no match: " + order.OrderStatus);

                var portfolio = Assert.IsType<Form101>(desk.Forms.DisplayForm(101));
                Janus.Windows.GridEX.GridEX stocks = Desk.Find<GridEXAdv>(portfolio, "grdxClientStock").GridEXObject;
                Assert.True(desk.Pump(() => Enumerable.Range(0, stocks.RowCount).Any(i => Equals(stocks.GetRow(i).Cells["StockID"].Value, "BBCA") && Convert.ToDouble(stocks.GetRow(i).Cells["NetBalance"].Value) == 51000)), "portfolio without the bought shares: " + string.Join(",", Enumerable.Range(0, stocks.RowCount).Select(i => stocks.GetRow(i).Cells["StockID"].Value + "=" + stocks.GetRow(i).Cells["NetBalance"].Value + "/" + stocks.GetRow(i).Cells["ClientID"].Value)));

                File.Delete(Desk.Dir + "allorder.html");
                File.Delete(Desk.Dir + "rttrade.html");
                Type print = typeof(FormMain).Assembly.GetType("TALRANIA.Net.Print");
                print.GetMethod("printAllOrder").Invoke(null, null);
                print.GetMethod("printRTTrade").Invoke(null, null);
                Assert.Contains("BBCA", File.ReadAllText(Desk.Dir + "allorder.html"));
                // Nothing in the program fills RT_Trade, so the trade list is written without rows.
                Assert.Contains("RT Trade Listing", File.ReadAllText(Desk.Dir + "rttrade.html"));
            }
        }
    }
}
