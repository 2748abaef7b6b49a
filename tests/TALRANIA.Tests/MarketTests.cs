/*
 * Opens market windows through the main window's form factory on a Desk, enters orders and trades
 * at the desk's server, and checks the windows' grids. Each test keeps the message loop running
 * with desk.Pump until a grid condition holds, and asserts on Pump's result. Trades are made by
 * crossing a sell with a buy through Cross. Each test opens its Desk on its own port, derived from
 * Port, and disposes it at the end of a using block.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.FormChild;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The market windows as the main window opens them, fed by trades crossed at the stand-in
    /// server (RINA's clients: C003 sells, C001 buys), as a second terminal would.
    /// </summary>
    public class MarketTests
    {
        /// <summary>
        /// Base port. The tests add 0, 2, 4, 6 or 8, so no two tests in this class open a Desk on
        /// the same port.
        /// </summary>
        const int Port = 48300;

        /// <summary>
        /// Enters a sell and then a buy at the same price and lot count, so the two can cross into
        /// one trade. The sell goes first, so it is already open when the buy arrives.
        /// </summary>
        static void Cross(Desk desk, string stock, double price, double lots)
        {
            desk.Enter("S", stock, price, lots);
            desk.Enter("B", stock, price, lots);
        }

        /// <summary>
        /// Looks up a named GridEXAdv control on a form through Desk.Find.
        /// </summary>
        static GridEXAdv Grid(Form form, string name) { return Desk.Find<GridEXAdv>(form, name); }

        [Fact]
        public void Top20WindowListsTheRankingTheServerSends()
        {
            using (var desk = new Desk(Port))
            {
                // IsType fails the test unless window 311 comes back as a Form311.
                var top = Assert.IsType<Form311>(desk.Forms.DisplayForm(311));
                var stocks = desk.Server.Market.Stocks;
                // Stock i trades i + 1 lots at its previous price, so the traded lots rise with
                // the index. With N stocks, stocks[N-1] trades N lots and stocks[N-2] trades N-1.
                // The assertions expect that order at the top of the list.
                for (int i = 0; i < stocks.Count; i++)
                    Cross(desk, stocks[i].Id, stocks[i].Prev, i + 1);
                var grid = Grid(top, "grdxTop20").GridEXObject;
                Assert.True(desk.Pump(() => grid.RowCount == 20 && grid.GetRow(0).Cells["StockCode"].Value as string == stocks[stocks.Count - 1].Id), "no top 20 list: " + grid.RowCount);
                Assert.Equal(stocks[stocks.Count - 2].Id, grid.GetRow(1).Cells["StockCode"].Value);
            }
        }

        [Fact]
        public void RunningTradeAndRunningOrderShowTheTradeAndTheOpenOrder()
        {
            using (var desk = new Desk(Port + 2))
            {
                var trade = desk.Forms.DisplayForm(704);
                var order = Assert.IsType<Form700>(desk.Forms.DisplayForm(700));
                // This Pump's result is ignored because its only condition is the clock. It just
                // keeps the windows running for a second before the trade is entered.
                var wait = Stopwatch.StartNew();
                desk.Pump(() => wait.ElapsedMilliseconds > 1000); // their interest reaches the server
                Cross(desk, "TLKM", 3630, 5);
                var trades = Grid(trade, "grdxLiveTrade").GridEXObject;
                // Every row is searched, not only the first, so any row with the code TLKM passes.
                Assert.True(desk.Pump(() => Enumerable.Range(0, trades.RowCount).Any(i => trades.GetRow(i).Cells["Code"].Text == "TLKM")), "trade not shown");
                // The sell was open when it came in, so the running order shows it.
                var orders = Grid(order, "grdxLiveOrder").GridEXObject;
                Assert.True(desk.Pump(() => Enumerable.Range(0, orders.RowCount).Any(i => orders.GetRow(i).Cells["Code"].Text == "TLKM")), "order not shown");
            }
        }

        [Fact]
        public void RunningOrderRowsPaintTheirText()
        {
            using (var desk = new Desk(Port + 8))
            {
                var form = Assert.IsType<Form700>(desk.Forms.DisplayForm(700));
                var wait = Stopwatch.StartNew();
                desk.Pump(() => wait.ElapsedMilliseconds > 1000); // its interest reaches the server
                // A lone buy with no sell against it stays open, so it should appear in the
                // running order list.
                desk.Enter("B", "TLKM", 3600, 5);
                var grid = Grid(form, "grdxLiveOrder").GridEXObject;
                Assert.True(desk.Pump(() => grid.RowCount > 0 && grid.GetRow(0).Cells["Code"].Text == "TLKM"), "order not in the list");
                // The Code cell of the first row, as the window paints it: its text gives more than its background and border colours.
                var cell = grid.GetCellDisplayRectangle(1, 0, false);
                // The whole grid is drawn at its own size, so the cell rectangle, which is in grid
                // coordinates, indexes the bitmap directly.
                using (var image = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    var colours = new System.Collections.Generic.HashSet<System.Drawing.Color>();
                    // The loops skip the outermost pixel on each side of the cell, so the cell's
                    // border lines are kept out of the colour count.
                    for (int x = cell.Left + 1; x < cell.Right - 1; x++)
                        for (int y = cell.Top + 1; y < cell.Bottom - 1; y++)
                            colours.Add(image.GetPixel(x, y));
                    Assert.True(colours.Count > 2, "the cell shows no text: " + colours.Count + " colours in " + cell);
                }
            }
        }

        [Fact]
        public void OrderDetailBuyListsTheBidQueueFromTheWebEndpoint()
        {
            using (var desk = new Desk(Port + 4))
            {
                // Restricts the main window's boards to RG, the single board that the detail
                // window's request uses.
                desk.Main.ListBoardID = new[] { "RG" };
                // Two buys at the same price, expected later as the two rows of the bid queue.
                desk.Enter("B", "BBCA", 9150, 2);
                desk.Enter("B", "BBCA", 9150, 3);
                // The answer comes back through a BackgroundWorker, on the window thread as in the program.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Desk.Set("AllLastStockID", "BBCA");   // a new window opens on the last code used: one request, for BBCA on RG
                var detail = Assert.IsType<Form835>(desk.Forms.DisplayForm(835));
                var grid = Grid(detail, "grdxMarketOrder").GridEXObject;
                // Two rows means both buys entered above came back in the queue.
                Assert.True(desk.Pump(() => grid.RowCount == 2), "no bid queue: " + grid.RowCount);
            }
        }

        [Fact]
        public void StockValuationListsTheStocksWithTheirRemarks()
        {
            using (var desk = new Desk(Port + 6))
            {
                var valuation = Assert.IsType<Form306>(desk.Forms.DisplayForm(306));
                var grid = Grid(valuation, "gridxValuation").GridEXObject;
                // Waits until there is one row for each stock in the server's market.
                Assert.True(desk.Pump(() => grid.RowCount == desk.Server.Market.Stocks.Count), "stocks not listed: " + grid.RowCount);
                // Single fails if BBCA appears in no row or in more than one.
                var bbca = Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i)).Single(r => r.Cells["StockID"].Text == "BBCA");
                Assert.Equal("NO", bbca.Cells["_Syariah"].Text);
                Assert.Equal("YES", bbca.Cells["_Margin"].Text);
                // For the board, only a non-empty value is required.
                Assert.NotEqual("", bbca.Cells["Board"].Text);
            }
        }
    }
}
