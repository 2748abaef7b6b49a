/*
 * Drives the program's child windows as a user would, each test in its own Desk. A window is
 * opened through FormsCollectionManager.DisplayForm by its number, its controls are found by name
 * with Desk.Find and filled or clicked, and Pump waits for the server's reply before the
 * assertions. Tests on the base Port run one after another within this class under xUnit's
 * default. Those whose windows may keep sending requests after their Desk is gone take Port plus
 * an even offset, so that no later server receives those requests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.CustomizedControl.StockChartX;
using TALRANIA.Net.FormChild;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The child windows as the main window opens them (FormsCollectionManager.DisplayForm),
    /// against the stand-in server, with the program's globals set as Program sets them.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Base port for this class. A Desk also takes Port + 1 for the web side, so the offsets
        /// below step by two.
        /// </summary>
        const int Port = 47840;

        [Fact]
        public void PinLoginDeniesAWrongPinAndLogsInWithTheRightOne()
        {
            using (var desk = new Desk(Port))
            {
                // A wrong PIN must leave PINState at eStLogoff and only put text in lblStatus.
                var pin = Assert.IsType<Form003>(desk.Forms.DisplayForm(3));
                Desk.Find<TextBox>(pin, "txtPin").Text = "000000";
                Desk.Find<Button>(pin, "btnOK").PerformClick();
                // lblStatus starts empty, so any text in it means the server has answered.
                Assert.True(desk.Pump(() => Desk.Find<Label>(pin, "lblStatus").Text != ""), "no answer to the wrong PIN");
                Assert.Equal("Invalid PIN", Desk.Find<Label>(pin, "lblStatus").Text);
                Assert.Equal("eStLogoff", Desk.Get("PINState").ToString());

                Desk.Find<TextBox>(pin, "txtPin").Text = "123456";
                Desk.Find<Button>(pin, "btnOK").PerformClick();
                // On the right PIN the window disposes itself and PINState turns to eStLogin.
                Assert.True(desk.Pump(() => pin.IsDisposed), "PIN window still open");
                Assert.Equal("eStLogin", Desk.Get("PINState").ToString());
            }
        }

        [Fact]
        public void FastOrderFromTheOrderBookJoinsTheBookAndIsTracked()
        {
            using (var desk = new Desk(Port))
            {
                // The PIN is confirmed directly over RT rather than through window 3, before any
                // order window opens.
                desk.RT.RequestPinRT("BUDI", "123456");
                var book = Assert.IsType<Form600>(desk.Forms.DisplayForm(600));
                book.StockId = "BBCA";
                Assert.Equal("BBCA", book.StockId);
                // A second order book is another window, known to the links by its number.
                var second = Assert.IsType<Form600>(desk.Forms.DisplayForm(600));
                Assert.NotSame(book, second);
                // Form600CountMe numbers order-book windows in the order they open, so the second
                // one is 2.
                Assert.Equal(2, second.Form600CountMe);

                // The ticket opens at an explicit left, top, width and height (0, 0, 300, 120).
                // SetData fills its stock and price.
                var ticket = Assert.IsType<Form070>(desk.Forms.DisplayForm(70, 0, 0, 300, 120));
                ticket.SetData("BBCA", "9150");
                Desk.Find<TextBox>(ticket, "txtLot").Text = "3";
                Desk.Find<Button>(ticket, "btnBuy").PerformClick();
                // An order row alone is not enough: the wait ends only once a BBCA row carries a
                // MarketOrderID that is neither empty nor "0".
                Assert.True(desk.Pump(() => desk.DSet.Order.Any(o => o.StockID == "BBCA" && !string.IsNullOrEmpty(o.MarketOrderID) && o.MarketOrderID != "0")), "order not accepted");
                string marketOrderId = desk.DSet.Order.First(o => o.StockID == "BBCA").MarketOrderID;

                // The bid shows in the order book of BBCA.
                var grid = book.Controls.Find("cOrderBook", true).OfType<TALRANIA.Net.CustomizedControl.OrderBook>().Single().GridEXAdvOrderBook.GridEXObject;
                // The grid shows prices with thousands separators, so commas are stripped and
                // "9,150" compares as "9150".
                Assert.True(desk.Pump(() => Enumerable.Range(0, grid.RowCount).Any(i => grid.GetRow(i).Cells["BidPrice"].Text.Replace(",", "") == "9150")), "bid not in the book");

                // Order tracking by market order id shows the order in its queue.
                var tracking = Assert.IsType<Form357>(desk.Forms.DisplayForm(357));
                // The tracking window is keyed by market order id. Its queue grid must show
                // exactly one row, this order, with 1 in its queue column.
                tracking.SetData(marketOrderId);
                var queue = Desk.Find<GridEXAdv>(tracking, "grdxTracking").GridEXObject;
                Assert.True(desk.Pump(() => queue.RowCount == 1), "no queue");
                Assert.Equal(marketOrderId, queue.GetRow(0).Cells["orderID"].Value);
                Assert.Equal(1, queue.GetRow(0).Cells["queue"].Value);
                // Unlike the grid check, the info label is matched with its separator kept.
                Assert.StartsWith("BBCA B @ 9,150", Desk.Find<Label>(tracking, "lblInfo").Text);
            }
        }

        [Fact]
        public void IntradayChartShowsTheQuoteOfTheStockChosen()
        {
            using (var desk = new Desk(Port))
            {
                // Unticking Composite moves the chart off the composite index and onto the stock
                // picked next in comboBoxStock.
                var chart = Assert.IsType<Form302>(desk.Forms.DisplayForm(302));
                Desk.Find<CheckBox>(chart, "cb_Composite").Checked = false;
                Desk.Find<ComboBox>(chart, "comboBoxStock").SelectedItem = "BBCA";
                Label prev = Desk.Find<Label>(chart, "lblPrevIndex");
                // The expected text is formatted in the current culture, so under en-US 9200 with
                // N2 reads "9,200.00".
                Assert.True(desk.Pump(() => prev.Text == 9200.ToString("N2")), "no quote of BBCA: " + prev.Text);
            }
        }

        [Fact]
        public void ChangePasswordShowsTheServersAnswer()
        {
            using (var desk = new Desk(Port))
            {
                var form = Assert.IsType<Form001>(desk.Forms.DisplayForm(1));
                Desk.Find<TextBox>(form, "txtOld").Text = "wrong";
                Desk.Find<TextBox>(form, "txtNew").Text = "budi456";
                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi457";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                // A confirmation that differs from the new password is rejected at once, with no
                // Pump and so no server round trip.
                Assert.Equal("The new passwords do not match", Desk.Find<Label>(form, "lblStatus").Text);

                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi456";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                Assert.True(desk.Pump(() => Desk.Find<Label>(form, "lblStatus").Text != ""), "no answer");
                Assert.Equal("Old password is wrong", Desk.Find<Label>(form, "lblStatus").Text);

                Desk.Find<TextBox>(form, "txtOld").Text = "budi123";
                Desk.Find<TextBox>(form, "txtNew").Text = "budi456";
                Desk.Find<TextBox>(form, "txtConfirm").Text = "budi456";
                Desk.Find<Button>(form, "btnOK").PerformClick();
                // The last step waits for the exact success text, since the label already holds an
                // earlier message and a non-empty check would pass at once.
                Assert.True(desk.Pump(() => Desk.Find<Label>(form, "lblStatus").Text == "Password changed"), "password not changed");
            }
        }

        [Fact]
        public void RunningTradeFilterGivesTheTickedCodesOrKeepsTheOldOnCancel()
        {
            using (var desk = new Desk(Port))
            {
                // The codes ticked when the dialog opens. On Cancel, ShowFormFilter must hand this
                // list back unchanged.
                var keep = new System.Collections.Generic.List<string> { "TLKM" };
                System.Collections.Generic.List<string> idx, stock;
                // The dialog is modal: a timer ticks BBCA, unticks TLKM and presses OK (then Cancel).
                DialogResult press = DialogResult.OK;
                // ShowFormFilter blocks in a modal loop, so the edits come from a UI timer whose
                // ticks still run inside that loop. A tick while no Form7041 is open does nothing.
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
                    // press is read at tick time, so changing it before the second call switches
                    // which button the next dialog gets.
                    Desk.Find<Button>(dialog, press == DialogResult.OK ? "btnOK" : "btnCancel").PerformClick();
                };
                timer.Start();
                // After OK, stock holds only BBCA, since TLKM was unticked, and idx is empty
                // because no index codes were passed in.
                Assert.Equal(DialogResult.OK, Form7041.ShowFormFilter(new System.Collections.Generic.List<string>(), keep, out idx, out stock));
                Assert.Equal(new[] { "BBCA" }, stock);
                Assert.Empty(idx);

                press = DialogResult.Cancel;
                Assert.Equal(DialogResult.Cancel, Form7041.ShowFormFilter(new System.Collections.Generic.List<string>(), keep, out idx, out stock));
                timer.Stop();
                // Although BBCA was ticked again in the second dialog, Cancel returns the original
                // TLKM list.
                Assert.Equal(new[] { "TLKM" }, stock);
            }
        }

        [Fact]
        public void AnOrderWindowOpenedAgainComesBackNewNotDisposed()
        {
            using (var desk = new Desk(Port))
            {
                // Opening window 21 a second time disposes the first instance and returns a new,
                // visible one.
                Form first = desk.Forms.DisplayForm(21);
                Form again = desk.Forms.DisplayForm(21);
                Assert.True(first.IsDisposed);
                Assert.False(again.IsDisposed);
                Assert.True(again.Visible);
                // Forms that only the table names open nothing.
                Assert.Null(desk.Forms.DisplayForm(2));
            }
        }

        [Fact]
        public void QuickOrderFollowsACodeTypedInItsOwnBoxesDownToTheCandleChart()
        {
            using (var desk = new Desk(Port + 2))   // a web port of its own: the window's requests may outlive its server
            try
            {
                Desk.Set("ServerDateTime", new DateTime(2026, 12, 11));   // the last day of data/daily.csv
                Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));   // else its PIN window closes it
                var form = Assert.IsType<Form008>(desk.Forms.DisplayForm(8));
                // Reads a private instance field by name, to reach the designer-made controls
                // nested inside the order panels.
                Func<object, string, object> field = (o, name) => o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
                var candle = (CandleChart)field(form, "candleChart1");
                var chart = candle.Controls.OfType<AxStockChartX>().Single();
                // ResultChart passes no stock id: the series are named ".high" and so on.
                ((TextBoxStock)field(field(form, "orderBuyMini1"), "txtStockID")).Value = "BBCA";
                // A code typed into the buy panel's own box drives the whole window. The wait ends
                // once the candle chart has records and its highest high is 9250.
                Assert.True(desk.Pump(() => chart.RecordCount > 0 && chart.GetMaxValue(".high") == 9250), "no BBCA candles");

                ((TextBoxStock)field(field(form, "orderSellMini1"), "txtStockIDS")).Value = "TLKM";
                Assert.True(desk.Pump(() => chart.GetMaxValue(".high") == 3660), "no TLKM candles");
                var settle = System.Diagnostics.Stopwatch.StartNew();
                desk.Pump(() => settle.Elapsed.TotalSeconds > 2);   // a late reply for BBCA would land here
                // After the settling time, the order book and the candle chart must both still be
                // on TLKM with the TLKM high, so a slower BBCA reply did not overwrite them.
                Assert.Equal("TLKM", ((OrderBook)field(form, "orderBook1")).StockCode);
                Assert.Equal("TLKM", candle.StockCode);
                Assert.Equal(3660, chart.GetMaxValue(".high"));
            }
            finally
            {
                // ServerDateTime is a static of Program and outlives this Desk, so it is set back
                // to now even when an assertion fails.
                Desk.Set("ServerDateTime", DateTime.Now);
            }
        }

        [Fact]
        public void QuickOrderLoadsTheOrderPressedInItsListIntoTheAmendAndWithdrawPanels()
        {
            using (var desk = new Desk(Port + 4))
            {
                Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));
                desk.Enter("B", "BBCA", 9150, 1);   // C001's order, in the book before the window asks for BUDI's orders
                var form = Assert.IsType<Form008>(desk.Forms.DisplayForm(8));
                // The list's grid is the single GridEXAdv directly inside orderListAll1.
                var grid = Desk.Find<OrderListAll>(form, "orderListAll1").Controls.OfType<GridEXAdv>().Single().GridEXObject;
                Assert.True(desk.Pump(() => grid.RowCount > 0), "no order listed");

                // A press on the A or W cell of the order's row, as the list takes a mouse press.
                Action<string> press = caption =>
                {
                    // Finds the column whose GridEXColumn in Tag has the caption, then aims 2
                    // pixels inside the top-left corner of its cell in row 0.
                    int column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((GridEXColumn)c.Tag).Caption == caption).Index;
                    Rectangle cell = grid.GetCellDisplayRectangle(column, 0, false);
                    // OnMouseDown is protected, so it is invoked by reflection to raise the grid's
                    // mouse-down as a real press would, without moving the mouse.
                    typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                    // One pump pass lets whatever the press queued run before the panels are
                    // checked.
                    desk.Pump(() => true);
                };
                press("A");
                // Pressing A loads the order's price, 9150, into the amend panel's new-price box.
                Assert.Equal(9150, Convert.ToDouble(Desk.Find<OrderAmmendBuyMini>(form, "orderAmmendBuyMini1").txtPriceNewAB.Value));
                press("W");
                // Pressing W puts the order's lot count, 1, in the first text box of the withdraw
                // panel.
                Assert.Equal("1", Desk.Find<OrderWithdrawMini>(form, "orderWithdrawMini1").Controls.OfType<TextBox>().First().Text);
            }
        }

        [Fact]
        public void OrderMatrixOpensOnTheStockSmartSellTookNotOnTheBoardItLeavesBehind()
        {
            using (var desk = new Desk(Port + 6))
            {
                Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));
                var book = Assert.IsType<Form600>(desk.Forms.DisplayForm(600));
                book.StockId = "BBCA";
                // Marks the BBCA order book as the last active window, which is where window 24
                // takes its stock from.
                Desk.Set("LastActiveForm", book);
                // Smart Sell takes the order book's stock, and leaves the board "RG" under Order as it closes.
                var smart = desk.Forms.DisplayForm(24);
                // The stock counts as taken once LAST_STOCKID in the shared clipboard reads BBCA.
                Assert.True(desk.Pump(() => desk.DSet.CommonClipBoard.Get(TALRANIA.Net.Data.EnumClipboardName.LAST_STOCKID) == "BBCA"), "stock not taken");
                smart.Close();

                // Window 27 must open its buy matrix on BBCA, whatever board Smart Sell left
                // behind.
                var matrix = Assert.IsType<Form027>(desk.Forms.DisplayForm(27));
                Assert.Equal("BBCA", Desk.Find<OrderMatrix>(matrix, "orderMatrixBuy").StockId);
            }
        }

        [Fact]
        public void HistoricalChartsBuyButtonOpensTheTicketOnTheChartsStock()
        {
            using (var desk = new Desk(Port + 8))
            {
                Desk.Set("PINState", Enum.Parse(Desk.Get("PINState").GetType(), "eStLogin"));
                desk.DSet.CommonClipBoard.Set(TALRANIA.Net.Data.EnumClipboardName.LAST_STOCKID, "BBRI");   // left by an earlier ticket
                var chart = Assert.IsType<Form354>(desk.Forms.DisplayForm(354));
                // The chart opens on the first stock, AALI; its Buy button opens the buy ticket.
                var s21 = Desk.Find<S21Chart>(chart, "s21Chart1");
                // The Buy button sits one level down, inside a direct child of S21Chart. The
                // buttons of each child are searched, and exactly one captioned Buy is expected.
                s21.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Buy").PerformClick();

                // Exactly one Form009 must open as an MDI child, on the chart's AALI and not on
                // the BBRI left in the clipboard.
                var ticket = Assert.Single(desk.Main.MdiChildren.OfType<Form009>());
                Assert.Equal("AALI", ticket.Controls.OfType<OrderBuy>().Single().Controls.OfType<OrderBuyMini>().Single().StockId);
            }
        }
    }
}
