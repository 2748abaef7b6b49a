/*
 * Shows a buy/sell order-matrix pair next to an order book, with a grid below that lists
 * quantities per price taken from the main form. On load it points the order book at a saved
 * layout file if one exists, subscribes to three events from Program and its main form, applies
 * colors, and sets up whichever matrix tab is showing. Each order-matrix event rebuilds the grid
 * from the main form's ListOrderDraw and pushes the same totals into both matrices. Closing the
 * form removes those subscriptions and tells the order book to drop its own events, so the load
 * and close handlers must stay paired.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form027 : TALRANIA.Net.FormChild.FormChild 
    {
        public Form027()
        {
            InitializeComponent();
        }

        private void Form027_Load(object sender, EventArgs e)
        {
            string fileLocation;

            // The path is built by plain concatenation, so LayoutsPath must end with a directory
            // separator for the file to be found.
            fileLocation = Program.LayoutsPath + "OrderBook.gxl";

            // If the file is absent, the order book keeps whatever layout it already had.
            if (File.Exists(fileLocation))
            {
                cOrderBook.OrderBookLayout = fileLocation;
            }
            // These three subscriptions are undone in Form027_FormClosed. Any handler added here
            // needs a matching removal there, or the long-lived publishers keep calling into a
            // closed form.
            Program.OnBaseThemeColorChanged += new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            Program.AppFrmMain.OnStockIDChange += new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            Program.AppFrmMain.OnOrderMatrix += new EventHandler<FormMain.OnOrderMatrixEventArgs>(AppFrmMain_OnOrderMatrix);
            SetColor();
            // Calling the tab handler directly sets up the Buy matrix on first show, because
            // SelectedIndex starts at 0 and no change event fires for it.
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Rebuilds the grid with one row per ListOrderDraw entry: price in cell 1, the ten
        /// quantity levels in cells 2–11 (a zero level leaves its cell empty), and their sum in
        /// cell 12. Amount adds each level × price × lot size. For example, price 1000 with Qty1 =
        /// 2, Qty2 = 3 and a lot of 100 adds 5 to sqty and 500,000 to amount, for an average of
        /// 100,000.
        /// </summary>
        void AppFrmMain_OnOrderMatrix(object sender, FormMain.OnOrderMatrixEventArgs e)
        {
            double amount = 0, qty, sqty=0;
            // Clearing first stops repeated events from stacking duplicate rows.
            grdxOrderList.ClearItems();
            for (int i = 0; i < Program.AppFrmMain.ListOrderDraw.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = grdxOrderList.AddItem();
                row.BeginEdit();
                row.Cells[1].Value = Program.AppFrmMain.ListOrderDraw[i].Price;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty1 != 0)
                    row.Cells[2].Value = Program.AppFrmMain.ListOrderDraw[i].Qty1;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty2 != 0)
                    row.Cells[3].Value = Program.AppFrmMain.ListOrderDraw[i].Qty2;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty3 != 0)
                    row.Cells[4].Value = Program.AppFrmMain.ListOrderDraw[i].Qty3;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty4 != 0)
                    row.Cells[5].Value = Program.AppFrmMain.ListOrderDraw[i].Qty4;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty5 != 0)
                    row.Cells[6].Value = Program.AppFrmMain.ListOrderDraw[i].Qty5;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty6 != 0)
                    row.Cells[7].Value = Program.AppFrmMain.ListOrderDraw[i].Qty6;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty7 != 0)
                    row.Cells[8].Value = Program.AppFrmMain.ListOrderDraw[i].Qty7;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty8 != 0)
                    row.Cells[9].Value = Program.AppFrmMain.ListOrderDraw[i].Qty8;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty9 != 0)
                    row.Cells[10].Value = Program.AppFrmMain.ListOrderDraw[i].Qty9;
                if (Program.AppFrmMain.ListOrderDraw[i].Qty10 != 0)
                    row.Cells[11].Value = Program.AppFrmMain.ListOrderDraw[i].Qty10;
                qty = Program.AppFrmMain.ListOrderDraw[i].Qty1;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty2;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty3;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty4;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty5;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty6;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty7;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty8;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty9;
                qty += Program.AppFrmMain.ListOrderDraw[i].Qty10;
                row.Cells[12].Value = qty;
                row.EndEdit();
                sqty += qty;
                // The lot size is looked up from the event's code on every pass. All rows share
                // that code, so each row gets the same multiplier.
                int Lot = Program.AppFrmMain.getLotInShare(e.Code);
                double price = Program.AppFrmMain.ListOrderDraw[i].Price;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty1 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty2 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty3 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty4 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty5 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty6 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty7 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty8 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty9 * price * Lot;
                amount += Program.AppFrmMain.ListOrderDraw[i].Qty10 * price * Lot;
            }

            // Both matrices receive identical totals, whichever tab is showing.
            orderMatrixBuy.SetAmount(amount);
            orderMatrixBuy.SetAverage(amount / sqty);
            orderMatrixBuy.SetTotalQty(sqty);
            orderMatrixSell.SetAmount(amount);
            orderMatrixSell.SetAverage(amount / sqty);
            orderMatrixSell.SetTotalQty(sqty);
        }

        /// <summary>
        /// Keeps the order book following the main form's current stock.
        /// </summary>
        void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            cOrderBook.StockCode = e.Code;
        }

        /// <summary>
        /// Reapplies theme colors to the order book's inner grid. It runs on load and again
        /// whenever the base theme changes.
        /// </summary>
        private void SetColor()
        {
            ColoringGridEx.OrderBookColor(cOrderBook.GridEXAdvOrderBook);
        }

        void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        /// <summary>
        /// Each -= builds a new delegate, but delegate equality compares target and method, so it
        /// removes the subscription added in load.
        /// </summary>
        private void Form027_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.OnBaseThemeColorChanged -= new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            Program.AppFrmMain.OnStockIDChange -= new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            Program.AppFrmMain.OnOrderMatrix -= new EventHandler<FormMain.OnOrderMatrixEventArgs>(AppFrmMain_OnOrderMatrix);
            cOrderBook.DestroyEvents();
        }

        /// <summary>
        /// Records this form as the most recently active one in shared Program state.
        /// </summary>
        private void Form027_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Only the matrix on the tab just shown is set up, and it is set up again each time that
        /// tab is selected. An index other than 0 or 1 does nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                orderMatrixBuy.InitAsBuy();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                orderMatrixSell.InitAsSell();
            }
        }
    }
}
