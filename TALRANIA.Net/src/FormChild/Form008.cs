/*
 * Builds a quick order window that keeps one selected stock key in lastStockId and pushes it to
 * the order book, trade book, intraday trade list, candle chart and live trade panels whenever the
 * buy or sell panel or the all-orders list reports a stock change through the shared clipboard.
 * Load binds the client boxes and portfolio grid to the shared dataset, hands optional layout
 * files to the controls, wires the event handlers and then checks the PIN, which either enables
 * the four order tabs or raises blocking labels over them. Quote updates are marshalled onto the
 * UI thread and fill a default buy and sell price once per stock while auto price is on. Double
 * clicks on the order lists read the order ID and status from the clipboard and open the amend or
 * withdraw tab. The closed handler detaches the handlers attached to the shared Program and
 * dataset events.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Implements IFormHandleShortcut through MenuItemClick, which routes numeric menu tags to the
    /// send actions of the order panels.
    /// </summary>
    public class Form008 : FormChild, IFormHandleShortcut
    {
        /// <summary>
        /// Holds the suffixed stock key last pushed to the market panels. It starts empty, so the
        /// first OnStockIDChange with any non-empty key counts as a change; Load sets it to the raw
        /// clipboard code without the suffix rules.
        /// </summary>
        private string lastStockId = "";
        /// <summary>
        /// Read only by grdxClientStock_Resize, and set to true only at the end of the constructor.
        /// </summary>
        private bool isResize = false;
        /// <summary>
        /// Set by grdxClientStock_Click when a portfolio row with a positive balance is clicked,
        /// and cleared at the end of OnStockIDChange.
        /// </summary>
        private bool bolFromPorfolio;
        /// <summary>
        /// Container created in InitializeComponent that owns bsClient and bsClient_Stock; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Class Init----------------------------------------------

        public Form008()
        {
            // Must run first, since grdxClientStock does not exist until the designer code has
            // created it.
            InitializeComponent();

            // The layout file is loaded only when it exists, as with the other layout files in
            // Load.
            if (File.Exists(Program.LayoutsPath + "ClientStock.gxl"))
                using (FileStream fs = new FileStream(Program.LayoutsPath + "ClientStock.gxl", FileMode.Open))
                    grdxClientStock.GridEXObject.LoadLayoutFile(fs);

            // The shared ColoringGridEx helpers colour and filter the portfolio grid after any
            // saved layout is in place.
            ColoringGridEx.Form101SetColor(grdxClientStock);
            ColoringGridEx.FilterOrderDone(grdxClientStock);

            // Set last so that grdxClientStock_Resize skips ResizeClientStock while the designer
            // code and layout load are still resizing the grid.
            isResize = true;
        }

        /// <summary>
        /// Runs once, when the form is first shown. The handlers are attached before ValidatePIN
        /// and the first order request, so replies and PIN entries raised by those calls reach this
        /// form.
        /// </summary>
        private void frm008_Load(object sender, EventArgs e)
        {
            // Skips all runtime setup when the form is hosted in the designer.
            if (DesignMode)
                return;

            // Moves the header label strip to y 25, one pixel above its designer position of (10,
            // 26).
            pnlHeaderOrder.Location = new Point(10, 25);

            //orderbook
            string CustAttName = Program.LayoutsPath + "OrderBook.gxl";
            // Each layout path is given to its control only when the file is on disk; otherwise
            // the control's layout is not set here.
            if (File.Exists(CustAttName))
                orderBook1.OrderBookLayout = CustAttName;

            //tradebook
            string cFileName = Program.LayoutsPath + "TotalTradePrice.gxl";
            if (File.Exists(cFileName))
            {
                // Start and end of the trade book range are both the server time, and both are
                // assigned only together with the layout.
                tradeBook.Layout = cFileName;
                tradeBook.dtpStart = Program.ServerDateTime;
                tradeBook.dtpEnd = Program.ServerDateTime;
            }

            //tradetimedetail
            string ctradeFileName = Program.LayoutsPath + Properties.Settings.Default.TradeListIntraday_FileSetting;
            // The intraday trade layout file name comes from application settings, not from a
            // fixed name as the other two do.
            if (File.Exists(ctradeFileName))
            {
                tradeTime1.Layout = ctradeFileName;
                tradeTime1.dtpDate= Program.ServerDateTime;
            }


            //init combobox 
            //1 order books
            bsClient.DataSource = Program.DSetTALRANIA.Client;
            // Both client boxes use the same BindingSource, so moving the selection in one also
            // moves the current item shown in the other.
            cboClientID.DataSource = bsClient;
            cboClientID.DisplayMember = "ClientID";

            cboClientIDFilter.DataSource = bsClient;
            cboClientIDFilter.DisplayMember = "ClientID";

            
            // Setting SelectedIndex on an empty list would throw. The stored index is also assumed
            // to be within the client list.
            if (cboClientID.Items.Count > 0)
                cboClientID.SelectedIndex = Program.ClientIDSelectedIndex;

            // Points bsClient_Stock at the shared Client_Stock table, replacing the s21DSetPtr
            // source set in InitializeComponent; the portfolio grid and the ClientID filter in
            // cboClientIDFilter_TextChanged then work on that table.
            bsClient_Stock.DataSource = Program.DSetTALRANIA.Client_Stock;
            grdxClientStock.GridEXObject.DataSource = bsClient_Stock;

            //setup first stock id
            orderBook1.StockCode = lastStockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockId);

            // The buy, sell and live trade panels start on the raw clipboard code; the "-R" and
            // board suffix rules of OnStockIDChange are not applied at load.
            orderBuyMini1.StockId = lastStockId;
            orderSellMini1.StockId = lastStockId;

            liveTrade1.setSelectedStockID = lastStockId;

            //Event register 
            orderBuyMini1.OnStockIDChange += new EventHandler<EventArgs>(OnStockIDChange);
            orderSellMini1.OnStockIDChange += new EventHandler<EventArgs>(OnStockIDChange);

            // A click in the all-orders list is handled as a stock change, because OnListAllClick
            // only forwards to OnStockIDChange.
            orderListAll1.OnGridClick += new EventHandler<EventArgs>(OnListAllClick);

            orderBook1.OnGridExDoubleClick += new EventHandler<EventArgs>(cOrderBook_OnGridExDoubleClick);

            // The quote event can be raised off the UI thread; its handler marshals itself back
            // with Invoke.
            Program.DSetTALRANIA.OnQuoteDataChanged += new EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);

            // A send from any of the five order panels runs OnSendClick, which clears the amend
            // and withdraw inputs.
            orderBuyMini1.OnBuySendClick += new EventHandler<EventArgs>(OnSendClick);
            orderSellMini1.OnSellSendClick += new EventHandler<EventArgs>(OnSendClick);
            orderAmmendBuyMini1.OnAmendBuySendClick += new EventHandler<EventArgs>(OnSendClick);
            orderAmmendSellMini1.OnAmendSellSendClick += new EventHandler<EventArgs>(OnSendClick);
            orderWithdrawMini1.OnWithdrawSendClick += new EventHandler<EventArgs>(OnSendClick);

            // The sell amend panel is shown by default until an order decides the side.
            orderAmmendBuyMini1.Visible = false;
            orderAmmendSellMini1.Visible = true;

            // Lets the order book grid fit its columns to the available width.
            orderBook1.GridEXAdvOrderBook.GridEX1.ColumnAutoResize = true;
            
            // The three lists start as all orders, open ("O") and matched ("M"), with no client
            // filter.
            orderListAll1.filterOrderList("", "");
            orderListAll2.filterOrderList("O", "");
            orderListAll3.filterOrderList("M", "");

            // Subscribing before ValidatePIN means a PIN entered from the form opened by that
            // check still unlocks this form.
            Program.OnLoginPIN += Program_OnLoginPIN;

            ValidatePIN();

            // A theme change recolours the order book through SetColor.
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;

            // Each Client_Stock rebuild in the shared dataset copies its rows into s21DSetPtr.
            Program.DSetTALRANIA.OnClientStockFromQuote += DSetTALRANIA_OnClientStockFromQuote;

            // Colours the order book once at load, before any theme change event arrives.
            SetColor();

            // The buy tab (index 0) is selected by default, so its stock box is prepared at load.
            orderBuyMini1.cboStockID_Enter();

            // The full order list is requested only when none is cached. Otherwise the existing
            // rows are reused.
            if (Program.DSetTALRANIA.Order.Count == 0)
            {
                // Uses the logged-in user ID and Program.StatusUser, the same arguments that
                // btnRefresh_Click sends.
                Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId,Program.StatusUser);
            }
        }

        /// <summary>
        /// Raised by Program after a PIN entry; re-running the check either unlocks the panels or
        /// keeps them blocked and opens the PIN form again.
        /// </summary>
        private void Program_OnLoginPIN(object sender, LoginPINDataEventArgs e)
        {
            ValidatePIN();
        }

        /// <summary>
        /// Without an enabled PIN, every order panel is disabled and the two blocking labels are
        /// raised over the order entry and order list areas. Once a PIN is entered, the labels are
        /// sent behind and the panels enabled.
        /// </summary>
        private void ValidatePIN()
        {
            // Any state other than eStLogin counts as having no PIN.
            if (Program.PINState != Program.ePINState.eStLogin)
            {
                // The buy and sell panels have their own EnablePin switch; the amend and withdraw
                // panels are only disabled as controls.
                orderBuyMini1.EnablePin(false);
                orderSellMini1.EnablePin(false);
                orderAmmendBuyMini1.Enabled = false;
                orderAmmendSellMini1.Enabled = false;
                orderWithdrawMini1.Enabled = false;
                // BringToFront raises the labels above the panels they overlap, so clicks land on
                // the labels; both labels use lblPin_Click.
                lblPin.BringToFront();
                lblLoginBlock.BringToFront();
                // The PIN login form is opened straight away each time the check fails, including
                // on load.
                Program.AppFrmMain.PubDisplayForm((int)EnumS21FormType.Form003LogOnPIN);
            }
            else
            {
                orderBuyMini1.EnablePin(true);
                orderSellMini1.EnablePin(true);
                orderAmmendBuyMini1.Enabled = true;
                orderAmmendSellMini1.Enabled = true;
                orderWithdrawMini1.Enabled = true;
                // SendToBack drops the labels under the other controls, where the order panels and
                // lists hide them.
                lblPin.SendToBack();
                lblLoginBlock.SendToBack();
            }
        }

        /// <summary>
        /// Both blocking labels use this handler. It reopens the PIN form only while the PIN is
        /// still missing, so a click after login does nothing.
        /// </summary>
        private void lblPin_Click(object sender, EventArgs e)
        {
            if (Program.PINState != Program.ePINState.eStLogin)
                Program.AppFrmMain.PubDisplayForm((int)EnumS21FormType.Form003LogOnPIN);
        }

        /// <summary>
        /// Copies a price picked in the order book into the price box of the buy or sell panel,
        /// whichever tab is selected.
        /// </summary>
        void cOrderBook_OnGridExDoubleClick(object sender, EventArgs e)
        {
            // The clicked price is read and then reset to "0". A later double click that supplies
            // no new price then passes "0" instead of repeating the old one.
            string price = Program.OrderBookClickPrice;

            Program.OrderBookClickPrice = "0";

            // Only the buy and sell tabs take a price from the order book. On the amend and
            // withdraw tabs the double click is ignored.
            switch (tabOrder.SelectedIndex)
            {
                case 0:
                    orderBuyMini1.Price = price;
                    orderBuyMini1.txtPrice.Focus();
                    break;
                case 1:
                    orderSellMini1.Price = price;
                    orderSellMini1.txtPriceS.Focus();
                    break;

            }

        }

        /// <summary>
        /// Has the same signature as DSetTALRANIA_OnQuoteDataChanged, so Invoke can call that
        /// method back on the UI thread.
        /// </summary>
        private delegate void onQuoteDataReceived(object sender, QuoteDataEventArgs e);

        //Delegate for another thread controll--------------------------
        private void DSetTALRANIA_OnQuoteDataChanged(object sender, TALRANIA.Net.Data.QuoteDataEventArgs e)
        {
            // Quote events can arrive on a non-UI thread. The handler marshals itself onto the UI
            // thread with a blocking Invoke and runs the else branch there.
            if (this.InvokeRequired)
            {
                onQuoteDataReceived d = new onQuoteDataReceived(DSetTALRANIA_OnQuoteDataChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Ends early when there is no update, or when the current stock has no quote row
                // yet.
                if (e == null || e.CodeList == null)
                    return;

                // Looks up the quote by lastStockId, the suffixed key from OnStockIDChange, and
                // not by the raw code held by the buy and sell panels.
                S21DSet.QuoteRow qRow = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);

                if (qRow == null)
                    return;

                // Each side is auto-filled once per stock. flagQuote blocks later ticks from
                // overwriting a price the trader has typed, and OnStockIDChange clears it again.
                if (Program.IsAutoPrice)
                {
                    if (!orderBuyMini1.flagQuote)
                    {
                        // Buy defaults to the best offer. When there is no offer (0), it falls
                        // back to the close price.
                        if (qRow.OfferPrice == 0)
                            orderBuyMini1.Price = qRow.ClosePrice.ToString();
                        else
                            orderBuyMini1.Price = qRow.OfferPrice.ToString();

                        // Set even when the close price was used as the fallback. For example,
                        // offer 0 and close 1500 set the buy price to 1500, and a later tick with
                        // offer 1510 leaves it unchanged.
                        orderBuyMini1.flagQuote = true;

                        // Focus moves to the price box only when the buy tab is the one on screen.
                        if (tabOrder.SelectedIndex == 0)
                            orderBuyMini1.txtPrice.Focus();
                    }

                    if (!orderSellMini1.flagQuote)
                    {
                        // Sell defaults to the best bid, with the same fallback to close when the
                        // bid is 0.
                        if (qRow.BidPrice == 0)
                            orderSellMini1.Price = qRow.ClosePrice.ToString();
                        else
                            orderSellMini1.Price = qRow.BidPrice.ToString();

                        // Same rule as the buy side: once set, later ticks leave the sell price
                        // alone until the next stock change.
                        orderSellMini1.flagQuote = true;

                        // Focus moves to the sell price box only when the sell tab is the one on
                        // screen.
                        if (tabOrder.SelectedIndex == 1)
                            orderSellMini1.txtPriceS.Focus();
                    }
                }
            }
        }

        private void DSetTALRANIA_OnClientStockFromQuote(object sender, EventArgs e)
        {
            // The local dataset's Client_Stock is rebuilt from the shared one. ImportRow copies
            // each row, so the portfolio grid binds to this copy, not to the shared table.
            s21DSetPtr.Client_Stock.Clear();
            // Each row of the shared table is copied one at a time, after the Clear above has
            // removed the old rows.
            foreach (S21DSet.Client_StockRow row in Program.DSetTALRANIA.Client_Stock)
            {
                s21DSetPtr.Client_Stock.ImportRow(row);
            }
        }

        /// <summary>
        /// Applies the shared order book colours; called at load and again on every theme change.
        /// </summary>
        private void SetColor()
        {
            ColoringGridEx.OrderBookColor(orderBook1.GridEXAdvOrderBook);
        }

        void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        /// <summary>
        /// Reads the stock from the clipboard in the same way as a stock change in the buy or sell
        /// panel; the list's own event arguments are not used.
        /// </summary>
        private void OnListAllClick(object sender, EventArgs e)
        {
            OnStockIDChange(sender, e);
        }

        /// <summary>
        /// Runs after any of the five send buttons and clears the amend and withdraw inputs; the
        /// buy and sell inputs are not cleared here.
        /// </summary>
        private void OnSendClick(object sender, EventArgs e)
        {
            orderAmmendBuyMini1.clearTextData();
            orderAmmendSellMini1.clearTextData();
            orderWithdrawMini1.clearTextData();

        }

        /// <summary>
        /// Works out the key used by the order book, trade book, intraday trades, chart and live
        /// trade. An ID containing "-R" gets "TN" appended, so "ABC-R" becomes "ABC-RTN". A
        /// non-empty board other than "RG" is appended too, so board "NG" turns "ABC" into "ABCNG".
        /// </summary>
        private void OnStockIDChange(object sender, EventArgs e)
        {
            // The sender is not used; the code always comes from the shared clipboard.
            string cCode = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockId);

            string stockID = cCode;
            if (stockID.Contains("-R"))
                stockID += "TN";

            if (Program.Board != "RG" && Program.Board !="")
            {
                // Program.Board is cleared once it has been used, so the board suffix applies to
                // this one change only.
                stockID = stockID + Program.Board;
                Program.Board = "";
            }

            // The comparison uses the suffixed key. Picking the same stock on another board
            // therefore still counts as a change.
            if (lastStockId == stockID)
                return;

            // Price and lot go back to "0", so values entered for the previous stock are not kept.
            orderBuyMini1.Price = "0";
            orderBuyMini1.txtLot.Text = "0";
            // Clearing flagQuote lets the next quote update fill in a price once more for the new
            // stock.
            orderBuyMini1.flagQuote = false;

            // The buy and sell panels get the raw clipboard code, not the suffixed key the other
            // panels receive.
            orderBuyMini1.StockId = cCode;

            orderSellMini1.Price = "0";
            orderSellMini1.txtLotS.Text = "0";
            orderSellMini1.flagQuote = false;
            orderSellMini1.StockId = cCode;

            // lastStockId must be set before the panels below read it. Quote updates also look up
            // this key.
            lastStockId = stockID;

            // Live trade gets the new key first, and its grid list is cleared afterwards.
            liveTrade1.setSelectedStockID = lastStockId; 

            liveTrade1.clearGridListonStockChange();

            // The trade book, intraday trades and order book all take the suffixed key.
            tradeBook.StockCode = lastStockId;
            tradeTime1.StockCode = lastStockId;
            orderBook1.StockCode = lastStockId;
            //chart
            candleChart1.dtpStart = Program.ServerDateTime.AddMonths(-1);
            candleChart1.dtpEnd = Program.ServerDateTime;
            candleChart1.StockCode = lastStockId;

            // The portfolio flag is cleared only once a real stock change gets this far.
            if (bolFromPorfolio == true)
                bolFromPorfolio = false;
        }

        /// <summary>
        /// On every activation, the selected order tab's panel is refreshed from shared state: the
        /// client ID for buy and sell, and Program.OrderId for amend and withdraw.
        /// </summary>
        private void Form008_Activated(object sender, EventArgs e)
        {
            switch (tabOrder.SelectedIndex)
            {
                case 0:
                    // Passes the text currently in cboClientID, whether it was typed or selected.
                    orderBuyMini1.ClientIDChange(cboClientID.Text);
                    break;
                case 1:
                    orderSellMini1.ClientIDChange(cboClientID.Text);
                    break;
                case 2:
                    // Single quotes are doubled so the OrderId can sit inside a DataTable.Select
                    // filter literal. A null OrderId becomes an empty string and matches nothing.
                    S21DSet.OrderRow[] ordRow = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("OrderId='" + (Program.OrderId ?? "").Replace("'", "''") + "'");
                    // When no order row matches, both amend panels keep whatever visibility and
                    // filter they had.
                    if (ordRow != null && ordRow.Length > 0)
                    {
                        // Which amend panel shows depends on the order's side. An unknown side
                        // shows the buy panel without setting a filter.
                        if (ordRow[0].BuySell.ToUpper() == "B")
                        {
                            orderAmmendBuyMini1.Visible = true;
                            orderAmmendSellMini1.Visible = false;
                            orderAmmendBuyMini1.SetFilterCondition( Program.OrderId);
                        }
                        else if (ordRow[0].BuySell.ToUpper() == "S")
                        {
                            orderAmmendBuyMini1.Visible = false;
                            orderAmmendSellMini1.Visible = true;
                            orderAmmendSellMini1.SetFilterCondition(Program.OrderId);
                        }
                        else
                        {
                            orderAmmendBuyMini1.Visible = true;
                            orderAmmendSellMini1.Visible = false;
                        }
                    }
                    break;
                case 3:
                    // Withdraw takes Program.OrderId as it is, without the quote escaping used for
                    // the amend lookup.
                    orderWithdrawMini1.SetSelectedWithdraw(Program.OrderId);
                    break;
                default:
                    break;
            }

            // Recorded on every activation, after the tab refresh.
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// The menu tag selects an action: 9 buy, 10 sell, 11 amend, 21 withdraw. Returning false
        /// tells the caller the shortcut was not handled here.
        /// </summary>
        public bool MenuItemClick(object sender, EventArgs e)
        {
            // Program.GetTag reads the number from the sender's tag; any tag not listed falls to
            // default and returns false.
            switch (Program.GetTag(sender))
            {
                case 9:
                    orderBuyMini1.BtnAddOrderRGBuyClick(sender, e);
                    return true;
                case 10:
                    orderSellMini1.BtnAddOrderRGSellClick(sender, e);
                    return true;
                case 11:
                    // Amend goes to whichever side panel is currently visible.
                    if (orderAmmendBuyMini1.Visible == true)
                    {
                        orderAmmendBuyMini1.BtnAmmendBClick(sender, e);
                    }
                    else
                    {
                        orderAmmendSellMini1.BtnAmmendSClick(sender, e);
                    }
                    return true;
                case 21:
                    // Tag 21 presses the withdraw button even when another order tab is selected.
                    orderWithdrawMini1.btnWithdraw_Click(sender, e);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Detaching with a new delegate works because delegates are equal when their target and
        /// method match.
        /// </summary>
        private void Form008_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Handlers are removed in the same groups Load added them: stock change, send clicks,
            // PIN, order book double click and quote updates.
            orderBuyMini1.OnStockIDChange -= new EventHandler<EventArgs>(OnStockIDChange);
            orderSellMini1.OnStockIDChange -= new EventHandler<EventArgs>(OnStockIDChange);

            orderBuyMini1.OnBuySendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderSellMini1.OnSellSendClick -= new EventHandler<EventArgs>(OnSendClick);
            Program.OnLoginPIN -= Program_OnLoginPIN;

            orderBook1.OnGridExDoubleClick -= new EventHandler<EventArgs>(cOrderBook_OnGridExDoubleClick);

            Program.DSetTALRANIA.OnQuoteDataChanged -= new EventHandler<TALRANIA.Net.Data.QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);

            orderAmmendBuyMini1.OnAmendBuySendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderAmmendSellMini1.OnAmendSellSendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderWithdrawMini1.OnWithdrawSendClick -= new EventHandler<EventArgs>(OnSendClick);

            // Live trade gets its own close call before the panels' event hooks are destroyed.
            liveTrade1.Form_Closed();

            //UI
            orderBuyMini1.DestroyEvents();
            orderSellMini1.DestroyEvents();
            orderAmmendBuyMini1.DestroyEvents();
            orderAmmendSellMini1.DestroyEvents();

            // The order book and the trade book also release their own event hooks.
            orderBook1.DestroyEvents();
            tradeBook.DestroyEvents();

            // The two shared Program and dataset events are detached last.
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;

            Program.DSetTALRANIA.OnClientStockFromQuote -= DSetTALRANIA_OnClientStockFromQuote;
        }

        /// <summary>
        /// Live trade redoes its layout only when a resize drag ends, not at every size step.
        /// </summary>
        private void Form008_ResizeEnd(object sender, EventArgs e)
        {
            liveTrade1.OnFormResize();
        }

        private void grdxClientStock_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row to read.
            if (grdxClientStock.GridEXObject.RowCount <= 0)
                return;
            // GetRow returns the grid's current row, which can still be null.
            Janus.Windows.GridEX.GridEXRow gxRow = grdxClientStock.GridEXObject.GetRow();

            if (gxRow == null)
                return;

            // Only a positive net balance switches to the sell tab for that stock. Zero, negative
            // or unparsable balances do nothing.
            if (Program.AppFrmMain.doubletryparse(gxRow.Cells["NetBalance"].Text) > 0)
            {
                bolFromPorfolio = true;
                // If the sell tab was not already selected, this raises
                // tabctrl_SelectedIndexChanged, which prepares the sell stock box for the old
                // stock; the stock ID is set afterwards and cboStockID_Enter is called again for
                // it.
                tabOrder.SelectedIndex = 1;
                orderSellMini1.StockId = gxRow.Cells["StockID"].Text;
                orderSellMini1.cboStockID_Enter();

            }
        }

        //3 fungsi dibawah untuk ammend dan withdraw dari gridorderListAll1 maupun orderlistopenorder
        private bool CheckOrderStatus(string OrderStatus)
        {
            // The status check is case-sensitive. Both cases of a, w and r are blocked, but only
            // upper-case "M". Returning true means the order cannot be amended or withdrawn.
            switch (OrderStatus)
            {
                case "a":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Amended");
                    return true;
                case "A":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Amended");
                    return true;
                case "w":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Withdrawed");
                    return true;
                case "W":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Withdrawed");
                    return true;
                case "r":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Rejected");
                    return true;
                case "R":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Rejected");
                    return true;
                case "M":
                    Program.AppFrmMain.ShowValidasiMessage("Order already Matched");
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Called by ProcessAmendWithdraw after the amend tab has been selected. The visible amend
        /// panel is chosen before the status result decides whether the order is loaded.
        /// </summary>
        private void ProcessAmend(string OrderID, string OrderStatus)
        {
            // The status check runs first, so its message shows whichever side the clipboard
            // holds.
            bool isCheckOrderStatus = CheckOrderStatus(OrderStatus);
            // The side comes from the clipboard, not from the order row. Values other than "B" or
            // "S" change nothing apart from showing the status message.
            string bySell = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.BuySell);
            if (bySell == "B")
            {
                orderAmmendBuyMini1.Visible = true;
                orderAmmendSellMini1.Visible = false;

                // For a blocked order, the filter is cleared so that no order stays loaded in the
                // amend panel.
                if (isCheckOrderStatus == true)
                {
                    orderAmmendBuyMini1.SetFilterCondition("");
                    return;
                }
                else
                {
                    orderAmmendBuyMini1.SetFilterCondition(OrderID);
                    // Select puts focus on the new price box, ready for input.
                    orderAmmendBuyMini1.txtPriceNewAB.Select();
                }
            }
            else if (bySell == "S")
            {
                orderAmmendBuyMini1.Visible = false;
                orderAmmendSellMini1.Visible = true;

                if (isCheckOrderStatus == true)
                {
                    orderAmmendSellMini1.SetFilterCondition("");
                    return;
                }
                else
                {
                    orderAmmendSellMini1.SetFilterCondition(OrderID);
                    // Focus goes to the sell panel's new price box, mirroring the buy side.
                    orderAmmendSellMini1.txtPriceNewAS.Select();
                }
            }
        }

        /// <summary>
        /// For example, status "O" passes the check, so the order is loaded and the withdraw button
        /// focused; "W" shows the withdrawn message and clears the selection.
        /// </summary>
        private void ProcessWithdraw(string OrderID, string OrderStatus)
        {
            bool isCheckOrderStatus = CheckOrderStatus(OrderStatus);
            if (isCheckOrderStatus == true)
            {
                orderWithdrawMini1.SetSelectedWithdraw("");
                return;
            }
            else
            {
                orderWithdrawMini1.SetSelectedWithdraw(OrderID);
                orderWithdrawMini1.btnWithdraw.Select();
            }

        }


        /// <summary>
        /// Refilters only the list on the visible tab, using its status code and the client filter
        /// text; the portfolio tab (index 3) is filtered through bsClient_Stock instead.
        /// </summary>
        private void tabOrderList_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabOrderList.SelectedIndex)
            {
                case 0:
                    orderListAll1.filterOrderList("",cboClientIDFilter.Text);
                    break;
                case 1:
                    orderListAll2.filterOrderList("O", cboClientIDFilter.Text);
                    break;
                case 2:
                    orderListAll3.filterOrderList("M", cboClientIDFilter.Text);
                    break;
                default:
                    break;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Tab index 3 is the portfolio. It requests the first client's portfolio, or the
            // logged-in user's when no clients are loaded.
            if (tabOrderList.SelectedIndex == 3)
             {
                // DateTime.Now is the local machine time, unlike the server time used by the chart
                // and trade panels.
                if (Program.DSetTALRANIA.Client.Count > 0)
                    Program.RTradeComm.RequestClientPortfolioDetail(DateTime.Now,Program.DSetTALRANIA.Client[0].ClientID);
                else
                    Program.RTradeComm.RequestClientPortfolioDetail(DateTime.Now, Program.DSetTALRANIA.LoginData.UserId);
            }
            else
                Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
        }

        /// <summary>
        /// Redraws the header strip and prepares the panel for the newly selected order tab.
        /// </summary>
        private void tabctrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // The client box is locked on amend and withdraw, where the client comes from the
            // selected order.
            cboClientID.Enabled = true;
            // The header is redrawn first, so the wide label always follows the selected tab.
            displayHeader(tabOrder.SelectedIndex);
            switch (tabOrder.SelectedIndex)
            {
                case 0:
                    // The buy and sell tabs re-enter their stock boxes each time they are shown.
                    orderBuyMini1.cboStockID_Enter();

                    break;
                case 1:
                    orderSellMini1.cboStockID_Enter();
                    break;
                case 2:
                    cboClientID.Enabled = false;
                    break;
                case 3:
                    cboClientID.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The order ID and status come from the clipboard, not from the event; only the clicked
        /// column is taken from it.
        /// </summary>
        private void orderListAll1_OnGridDoubleClick(object sender, DoubleClickEventArgs e)
        {
            ProcessAmendWithdraw(e.ClickCol);
        }

        /// <summary>
        /// The open-orders list follows the same path as the all-orders list.
        /// </summary>
        private void orderListAll2_OnGridDoubleClick(object sender, DoubleClickEventArgs e)
        {
            ProcessAmendWithdraw(e.ClickCol);
        }


        /// <summary>
        /// Maps a click on column "A" to the amend tab and a click on column "W" to the withdraw
        /// tab; clicks on any other column do nothing.
        /// </summary>
        private void ProcessAmendWithdraw(string ClickCol)
        {
            // Both values are read from the shared clipboard before the tab is switched.
            string orderID = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.OrderId);
            string orderStatus = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Status);

            // Only clicks on the "A" or "W" column act. The tab is switched before the panel is
            // loaded.
            if (ClickCol == "A")
            {
                // If the tab changes, this raises tabctrl_SelectedIndexChanged, which disables
                // cboClientID before the amend panel is loaded.
                tabOrder.SelectedIndex = 2;
                ProcessAmend(orderID, orderStatus);
                return;
            }

            if (ClickCol == "W")
            {
                tabOrder.SelectedIndex = 3;
                ProcessWithdraw(orderID, orderStatus);
                return;
            }
        }

        /// <summary>
        /// For example, the text AB'C sets the filter to ClientID = 'AB''C'.
        /// </summary>
        private void cboClientIDFilter_TextChanged(object sender, EventArgs e)
        {
            // The visible order list is refiltered with the new text before the portfolio filter
            // is set.
            tabOrderList_SelectedIndexChanged(sender, e);
            // The client ID is quote-escaped for the BindingSource filter. An empty filter text
            // shows only rows whose ClientID equals "".
            bsClient_Stock.Filter = "ClientID = '" + cboClientIDFilter.Text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Program.ClientIDSelectedIndex is read back by Load to restore this selection the next
        /// time the form opens.
        /// </summary>
        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 (no selection) is not stored.
            if (cboClientID.SelectedIndex >= 0)
                Program.ClientIDSelectedIndex = cboClientID.SelectedIndex;
        }

        private void lblTab_Click(object sender, EventArgs e)
        {
            // Each header label's Tag holds its tab index, from 0 to 3.
            int tag = Program.GetTag((Label)sender);
            // If the index changes, tabctrl_SelectedIndexChanged runs and redraws the header.
            tabOrder.SelectedIndex = tag;
        }

        /// <summary>
        /// Every label is collapsed to a one-letter strip 25 wide, then the label for tag gets its
        /// full word and the remaining width; a tag outside 0 to 3 widens BUY.
        /// </summary>
        private void displayHeader(int tag)
        {
            lblBuy.Text = "B";
            lblBuy.Width = 25;
            lblSell.Text = "S";
            lblSell.Width = 25;
            lblAmmend.Text = "A";
            lblAmmend.Width = 25;
            lblWithdraw.Text = "W";
            lblWithdraw.Width = 25;
            // Three collapsed labels of 25 take 75, and the active label fills the rest. For
            // example, a panel 261 wide gives 186.
            int width = pnlHeaderOrder.Width-75;
            switch (tag)
            {
                case 0:
                    lblBuy.Text = "BUY";
                    lblBuy.Width = width;
                    break;
                case 1:
                    lblSell.Text = "SELL";
                    lblSell.Width = width;
                    break;
                case 2:
                    lblAmmend.Text = "AMMEMND";
                    lblAmmend.Width = width;
                    break;
                case 3:
                    lblWithdraw.Text = "WITHDRAW";
                    lblWithdraw.Width = width;
                    break;
                default:
                    lblBuy.Text = "BUY";
                    lblBuy.Width = width;
                    break;
            }
                
            
        }

        private void grdxClientStock_Resize(object sender, EventArgs e)
        {
            if (isResize == true)
                ColoringGridEx.ResizeClientStock(grdxClientStock);
        }

        /// <summary>
        /// Copies the size of tabOrderList onto the label, while its location stays fixed at (3,
        /// 350).
        /// </summary>
        private void tabOrderList_Resize(object sender, EventArgs e)
        {
            // The blocking label is stretched over the order list area so that it can cover it
            // while the PIN is missing.
            lblLoginBlock.Location = new Point(3, 350);
            lblLoginBlock.Size = tabOrderList.Size;
        }

        private void lblLoginBlock_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then passes on
        /// to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. tblBody has three columns: the order tabs (275), the
        /// order book (275) and the trade tabs, which take the rest. The SetChildIndex calls leave
        /// pnlHeaderOrder, lblPin and lblLoginBlock at the front of the form's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdxQuoteB = new Janus.Windows.GridEX.GridEX();
            this.cboClientIDFilter = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabOrderList = new System.Windows.Forms.TabControl();
            this.tabAllOrder = new System.Windows.Forms.TabPage();
            this.orderListAll1 = new TALRANIA.Net.CustomizedControl.OrderListAll();
            this.tabOpenOrder = new System.Windows.Forms.TabPage();
            this.orderListAll2 = new TALRANIA.Net.CustomizedControl.OrderListAll();
            this.tabMatchOrder = new System.Windows.Forms.TabPage();
            this.orderListAll3 = new TALRANIA.Net.CustomizedControl.OrderListAll();
            this.tabPortfolio = new System.Windows.Forms.TabPage();
            this.grdxClientStock = new TALRANIA.LayoutTools.GridEXAdv();
            this.liveTrade1 = new TALRANIA.Net.CustomizedControl.LiveTrade();
            this.orderBook1 = new TALRANIA.Net.CustomizedControl.OrderBook();
            this.bsClient = new System.Windows.Forms.BindingSource(this.components);
            this.s21DSetPtr = new TALRANIA.Net.Data.S21DSet();
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.tabOrder = new System.Windows.Forms.TabControl();
            this.tabBuy = new System.Windows.Forms.TabPage();
            this.orderBuyMini1 = new TALRANIA.Net.CustomizedControl.OrderBuyMini();
            this.tabSell = new System.Windows.Forms.TabPage();
            this.orderSellMini1 = new TALRANIA.Net.CustomizedControl.OrderSellMini();
            this.tabAmend = new System.Windows.Forms.TabPage();
            this.orderAmmendSellMini1 = new TALRANIA.Net.CustomizedControl.OrderAmmendSellMini();
            this.orderAmmendBuyMini1 = new TALRANIA.Net.CustomizedControl.OrderAmmendBuyMini();
            this.tabWithdraw = new System.Windows.Forms.TabPage();
            this.orderWithdrawMini1 = new TALRANIA.Net.CustomizedControl.OrderWithdrawMini();
            this.bsClient_Stock = new System.Windows.Forms.BindingSource(this.components);
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlHeaderOrder = new System.Windows.Forms.Panel();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblSell = new System.Windows.Forms.Label();
            this.lblAmmend = new System.Windows.Forms.Label();
            this.lblWithdraw = new System.Windows.Forms.Label();
            this.tblBody = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tradeBook = new TALRANIA.Net.CustomizedControl.TradeBook();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tradeTime1 = new TALRANIA.Net.CustomizedControl.TradeTime();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.candleChart1 = new TALRANIA.Net.CustomizedControl.StockChartX.CandleChart();
            this.lblPin = new System.Windows.Forms.Label();
            this.lblLoginBlock = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).BeginInit();
            this.tabOrderList.SuspendLayout();
            this.tabAllOrder.SuspendLayout();
            this.tabOpenOrder.SuspendLayout();
            this.tabMatchOrder.SuspendLayout();
            this.tabPortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxClientStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).BeginInit();
            this.tabOrder.SuspendLayout();
            this.tabBuy.SuspendLayout();
            this.tabSell.SuspendLayout();
            this.tabAmend.SuspendLayout();
            this.tabWithdraw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsClient_Stock)).BeginInit();
            this.pnlOrder.SuspendLayout();
            this.pnlHeaderOrder.SuspendLayout();
            this.tblBody.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(944, 20);
            // 
            // grdxQuoteB
            // 
            this.grdxQuoteB.Location = new System.Drawing.Point(0, 0);
            this.grdxQuoteB.Name = "grdxQuoteB";
            this.grdxQuoteB.SaveSettings = false;
            this.grdxQuoteB.Size = new System.Drawing.Size(400, 376);
            this.grdxQuoteB.TabIndex = 0;
            // 
            // cboClientIDFilter
            // 
            this.cboClientIDFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboClientIDFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientIDFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientIDFilter.FormattingEnabled = true;
            this.cboClientIDFilter.Location = new System.Drawing.Point(777, 323);
            this.cboClientIDFilter.Name = "cboClientIDFilter";
            this.cboClientIDFilter.Size = new System.Drawing.Size(81, 21);
            this.cboClientIDFilter.TabIndex = 4;
            this.cboClientIDFilter.TextChanged += new System.EventHandler(this.cboClientIDFilter_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(864, 322);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabOrderList
            // 
            this.tabOrderList.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabOrderList.Controls.Add(this.tabAllOrder);
            this.tabOrderList.Controls.Add(this.tabOpenOrder);
            this.tabOrderList.Controls.Add(this.tabMatchOrder);
            this.tabOrderList.Controls.Add(this.tabPortfolio);
            this.tabOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderList.Location = new System.Drawing.Point(3, 323);
            this.tabOrderList.Margin = new System.Windows.Forms.Padding(0);
            this.tabOrderList.Name = "tabOrderList";
            this.tabOrderList.SelectedIndex = 0;
            this.tabOrderList.Size = new System.Drawing.Size(944, 274);
            this.tabOrderList.TabIndex = 0;
            this.tabOrderList.SelectedIndexChanged += new System.EventHandler(this.tabOrderList_SelectedIndexChanged);
            this.tabOrderList.Resize += new System.EventHandler(this.tabOrderList_Resize);
            // 
            // tabAllOrder
            // 
            this.tabAllOrder.Controls.Add(this.orderListAll1);
            this.tabAllOrder.Location = new System.Drawing.Point(4, 25);
            this.tabAllOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tabAllOrder.Name = "tabAllOrder";
            this.tabAllOrder.Size = new System.Drawing.Size(936, 245);
            this.tabAllOrder.TabIndex = 0;
            this.tabAllOrder.Text = "Order List";
            this.tabAllOrder.UseVisualStyleBackColor = true;
            // 
            // orderListAll1
            // 
            this.orderListAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderListAll1.Location = new System.Drawing.Point(0, 0);
            this.orderListAll1.Margin = new System.Windows.Forms.Padding(0);
            this.orderListAll1.Name = "orderListAll1";
            this.orderListAll1.Size = new System.Drawing.Size(936, 245);
            this.orderListAll1.TabIndex = 0;
            this.orderListAll1.OnGridDoubleClick += new System.EventHandler<TALRANIA.Net.CustomizedControl.DoubleClickEventArgs>(this.orderListAll1_OnGridDoubleClick);
            // 
            // tabOpenOrder
            // 
            this.tabOpenOrder.Controls.Add(this.orderListAll2);
            this.tabOpenOrder.Location = new System.Drawing.Point(4, 25);
            this.tabOpenOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tabOpenOrder.Name = "tabOpenOrder";
            this.tabOpenOrder.Size = new System.Drawing.Size(936, 245);
            this.tabOpenOrder.TabIndex = 1;
            this.tabOpenOrder.Text = "Open Order";
            this.tabOpenOrder.UseVisualStyleBackColor = true;
            // 
            // orderListAll2
            // 
            this.orderListAll2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderListAll2.Location = new System.Drawing.Point(0, 0);
            this.orderListAll2.Name = "orderListAll2";
            this.orderListAll2.Size = new System.Drawing.Size(936, 245);
            this.orderListAll2.TabIndex = 0;
            this.orderListAll2.OnGridDoubleClick += new System.EventHandler<TALRANIA.Net.CustomizedControl.DoubleClickEventArgs>(this.orderListAll2_OnGridDoubleClick);
            // 
            // tabMatchOrder
            // 
            this.tabMatchOrder.Controls.Add(this.orderListAll3);
            this.tabMatchOrder.Location = new System.Drawing.Point(4, 25);
            this.tabMatchOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tabMatchOrder.Name = "tabMatchOrder";
            this.tabMatchOrder.Size = new System.Drawing.Size(936, 245);
            this.tabMatchOrder.TabIndex = 2;
            this.tabMatchOrder.Text = "Match Order";
            this.tabMatchOrder.UseVisualStyleBackColor = true;
            // 
            // orderListAll3
            // 
            this.orderListAll3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderListAll3.Location = new System.Drawing.Point(0, 0);
            this.orderListAll3.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.orderListAll3.Name = "orderListAll3";
            this.orderListAll3.Size = new System.Drawing.Size(936, 245);
            this.orderListAll3.TabIndex = 0;
            // 
            // tabPortfolio
            // 
            this.tabPortfolio.Controls.Add(this.grdxClientStock);
            this.tabPortfolio.Location = new System.Drawing.Point(4, 25);
            this.tabPortfolio.Margin = new System.Windows.Forms.Padding(0);
            this.tabPortfolio.Name = "tabPortfolio";
            this.tabPortfolio.Size = new System.Drawing.Size(936, 245);
            this.tabPortfolio.TabIndex = 3;
            this.tabPortfolio.Text = "Client Portfolio";
            this.tabPortfolio.UseVisualStyleBackColor = true;
            // 
            // grdxClientStock
            // 
            this.grdxClientStock.AppFontFamily = null;
            this.grdxClientStock.DataSource = null;
            this.grdxClientStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxClientStock.Location = new System.Drawing.Point(0, 0);
            this.grdxClientStock.Name = "grdxClientStock";
            this.grdxClientStock.RepositoryManager = null;
            this.grdxClientStock.Size = new System.Drawing.Size(936, 245);
            this.grdxClientStock.TabIndex = 152;
            this.grdxClientStock.Click += new System.EventHandler(this.grdxClientStock_Click);
            this.grdxClientStock.Resize += new System.EventHandler(this.grdxClientStock_Resize);
            // 
            // liveTrade1
            // 
            this.liveTrade1.Location = new System.Drawing.Point(77, 68);
            this.liveTrade1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.liveTrade1.Name = "liveTrade1";
            this.liveTrade1.setSelectedStockID = "";
            this.liveTrade1.Size = new System.Drawing.Size(145, 197);
            this.liveTrade1.TabIndex = 151;
            // 
            // orderBook1
            // 
            this.orderBook1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.orderBook1.BoardID = null;
            this.orderBook1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBook1.Info = null;
            this.orderBook1.Location = new System.Drawing.Point(275, 3);
            this.orderBook1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.orderBook1.Name = "orderBook1";
            this.orderBook1.OrderBookDataSource = null;
            this.orderBook1.Size = new System.Drawing.Size(275, 294);
            this.orderBook1.StockCode = null;
            this.orderBook1.TabIndex = 150;
            // 
            // bsClient
            // 
            this.bsClient.DataMember = "Client";
            this.bsClient.DataSource = this.s21DSetPtr;
            // 
            // s21DSetPtr
            // 
            this.s21DSetPtr.DataSetName = "S21DSet";
            this.s21DSetPtr.OrderBookIdSynchronized = null;
            this.s21DSetPtr.PreOpeningTime = null;
            this.s21DSetPtr.ProgressSendStock = 490;
            this.s21DSetPtr.QuoteIdSynchronized = null;
            this.s21DSetPtr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.s21DSetPtr.Session = null;
            this.s21DSetPtr.Session1Time = null;
            this.s21DSetPtr.Session2Time = null;
            this.s21DSetPtr.TotalSendStock = 490;
            // 
            // cboClientID
            // 
            this.cboClientID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientID.DataSource = this.bsClient;
            this.cboClientID.DisplayMember = "ClientID";
            this.cboClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientID.FormattingEnabled = true;
            this.cboClientID.Location = new System.Drawing.Point(80, 55);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(180, 24);
            this.cboClientID.TabIndex = 148;
            this.cboClientID.TabStop = false;
            this.cboClientID.SelectedIndexChanged += new System.EventHandler(this.cboClientID_SelectedIndexChanged);
            // 
            // tabOrder
            // 
            this.tabOrder.Controls.Add(this.tabBuy);
            this.tabOrder.Controls.Add(this.tabSell);
            this.tabOrder.Controls.Add(this.tabAmend);
            this.tabOrder.Controls.Add(this.tabWithdraw);
            this.tabOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabOrder.Location = new System.Drawing.Point(0, 0);
            this.tabOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tabOrder.Name = "tabOrder";
            this.tabOrder.SelectedIndex = 0;
            this.tabOrder.Size = new System.Drawing.Size(269, 294);
            this.tabOrder.TabIndex = 0;
            this.tabOrder.TabStop = false;
            this.tabOrder.SelectedIndexChanged += new System.EventHandler(this.tabctrl_SelectedIndexChanged);
            // 
            // tabBuy
            // 
            this.tabBuy.BackColor = System.Drawing.Color.Pink;
            this.tabBuy.Controls.Add(this.orderBuyMini1);
            this.tabBuy.Location = new System.Drawing.Point(4, 25);
            this.tabBuy.Margin = new System.Windows.Forms.Padding(0);
            this.tabBuy.Name = "tabBuy";
            this.tabBuy.Size = new System.Drawing.Size(261, 265);
            this.tabBuy.TabIndex = 0;
            this.tabBuy.Text = "B";
            // 
            // orderBuyMini1
            // 
            this.orderBuyMini1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(40)))), ((int)(((byte)(27)))));
            this.orderBuyMini1.cboclientID = this.cboClientID;
            this.orderBuyMini1.cboclientName = null;
            this.orderBuyMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBuyMini1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderBuyMini1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderBuyMini1.Location = new System.Drawing.Point(0, 0);
            this.orderBuyMini1.Margin = new System.Windows.Forms.Padding(0);
            this.orderBuyMini1.Name = "orderBuyMini1";
            this.orderBuyMini1.Price = "0";
            this.orderBuyMini1.Size = new System.Drawing.Size(261, 265);
            this.orderBuyMini1.StockId = "";
            this.orderBuyMini1.TabIndex = 0;
            this.orderBuyMini1.TabStop = false;
            this.orderBuyMini1.txtPinInput = "";
            // 
            // tabSell
            // 
            this.tabSell.BackColor = System.Drawing.Color.PaleGreen;
            this.tabSell.Controls.Add(this.orderSellMini1);
            this.tabSell.Location = new System.Drawing.Point(4, 25);
            this.tabSell.Margin = new System.Windows.Forms.Padding(0);
            this.tabSell.Name = "tabSell";
            this.tabSell.Size = new System.Drawing.Size(261, 265);
            this.tabSell.TabIndex = 1;
            this.tabSell.Text = "S";
            // 
            // orderSellMini1
            // 
            this.orderSellMini1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(75)))));
            this.orderSellMini1.cboclientIDS = this.cboClientID;
            this.orderSellMini1.cboclientNameS = null;
            this.orderSellMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellMini1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderSellMini1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderSellMini1.Location = new System.Drawing.Point(0, 0);
            this.orderSellMini1.Name = "orderSellMini1";
            this.orderSellMini1.Price = "0";
            this.orderSellMini1.Size = new System.Drawing.Size(261, 265);
            this.orderSellMini1.StockId = "";
            this.orderSellMini1.TabIndex = 0;
            this.orderSellMini1.TabStop = false;
            this.orderSellMini1.txtPinInput = "";
            // 
            // tabAmend
            // 
            this.tabAmend.BackColor = System.Drawing.Color.LemonChiffon;
            this.tabAmend.Controls.Add(this.orderAmmendSellMini1);
            this.tabAmend.Controls.Add(this.orderAmmendBuyMini1);
            this.tabAmend.Location = new System.Drawing.Point(4, 25);
            this.tabAmend.Margin = new System.Windows.Forms.Padding(0);
            this.tabAmend.Name = "tabAmend";
            this.tabAmend.Size = new System.Drawing.Size(261, 265);
            this.tabAmend.TabIndex = 3;
            this.tabAmend.Text = "A";
            // 
            // orderAmmendSellMini1
            // 
            this.orderAmmendSellMini1.BackColor = System.Drawing.Color.Goldenrod;
            this.orderAmmendSellMini1.cboclientIDNewAS = this.cboClientID;
            this.orderAmmendSellMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendSellMini1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderAmmendSellMini1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderAmmendSellMini1.Location = new System.Drawing.Point(0, 0);
            this.orderAmmendSellMini1.Name = "orderAmmendSellMini1";
            this.orderAmmendSellMini1.Size = new System.Drawing.Size(261, 265);
            this.orderAmmendSellMini1.TabIndex = 1;
            this.orderAmmendSellMini1.txtPinInput = "";
            // 
            // orderAmmendBuyMini1
            // 
            this.orderAmmendBuyMini1.BackColor = System.Drawing.Color.Goldenrod;
            this.orderAmmendBuyMini1.cboClientIDNewAB = this.cboClientID;
            this.orderAmmendBuyMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendBuyMini1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderAmmendBuyMini1.Location = new System.Drawing.Point(0, 0);
            this.orderAmmendBuyMini1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.orderAmmendBuyMini1.Name = "orderAmmendBuyMini1";
            this.orderAmmendBuyMini1.Size = new System.Drawing.Size(261, 265);
            this.orderAmmendBuyMini1.TabIndex = 0;
            this.orderAmmendBuyMini1.txtPinInput = "";
            // 
            // tabWithdraw
            // 
            this.tabWithdraw.BackColor = System.Drawing.Color.LightCyan;
            this.tabWithdraw.Controls.Add(this.orderWithdrawMini1);
            this.tabWithdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabWithdraw.Location = new System.Drawing.Point(4, 25);
            this.tabWithdraw.Margin = new System.Windows.Forms.Padding(0);
            this.tabWithdraw.Name = "tabWithdraw";
            this.tabWithdraw.Size = new System.Drawing.Size(261, 265);
            this.tabWithdraw.TabIndex = 2;
            this.tabWithdraw.Text = "W";
            // 
            // orderWithdrawMini1
            // 
            this.orderWithdrawMini1.BackColor = System.Drawing.Color.Chocolate;
            this.orderWithdrawMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderWithdrawMini1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderWithdrawMini1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderWithdrawMini1.Location = new System.Drawing.Point(0, 0);
            this.orderWithdrawMini1.Name = "orderWithdrawMini1";
            this.orderWithdrawMini1.Size = new System.Drawing.Size(261, 265);
            this.orderWithdrawMini1.TabIndex = 0;
            this.orderWithdrawMini1.TabStop = false;
            this.orderWithdrawMini1.txtPinInput = "";
            // 
            // bsClient_Stock
            // 
            this.bsClient_Stock.DataMember = "Client_Stock";
            this.bsClient_Stock.DataSource = this.s21DSetPtr;
            // 
            // pnlOrder
            // 
            this.pnlOrder.BackColor = System.Drawing.SystemColors.Control;
            this.pnlOrder.Controls.Add(this.tabOrder);
            this.pnlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrder.Location = new System.Drawing.Point(3, 3);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(269, 294);
            this.pnlOrder.TabIndex = 149;
            // 
            // pnlHeaderOrder
            // 
            this.pnlHeaderOrder.Controls.Add(this.lblBuy);
            this.pnlHeaderOrder.Controls.Add(this.lblSell);
            this.pnlHeaderOrder.Controls.Add(this.lblAmmend);
            this.pnlHeaderOrder.Controls.Add(this.lblWithdraw);
            this.pnlHeaderOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeaderOrder.ForeColor = System.Drawing.Color.White;
            this.pnlHeaderOrder.Location = new System.Drawing.Point(10, 26);
            this.pnlHeaderOrder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaderOrder.Name = "pnlHeaderOrder";
            this.pnlHeaderOrder.Size = new System.Drawing.Size(261, 25);
            this.pnlHeaderOrder.TabIndex = 150;
            // 
            // lblBuy
            // 
            this.lblBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(40)))), ((int)(((byte)(27)))));
            this.lblBuy.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBuy.Location = new System.Drawing.Point(1, 0);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(185, 25);
            this.lblBuy.TabIndex = 3;
            this.lblBuy.Tag = "0";
            this.lblBuy.Text = "BUY";
            this.lblBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBuy.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // lblSell
            // 
            this.lblSell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(75)))));
            this.lblSell.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSell.Location = new System.Drawing.Point(186, 0);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(25, 25);
            this.lblSell.TabIndex = 2;
            this.lblSell.Tag = "1";
            this.lblSell.Text = "S";
            this.lblSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSell.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // lblAmmend
            // 
            this.lblAmmend.BackColor = System.Drawing.Color.Goldenrod;
            this.lblAmmend.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAmmend.Location = new System.Drawing.Point(211, 0);
            this.lblAmmend.Name = "lblAmmend";
            this.lblAmmend.Size = new System.Drawing.Size(25, 25);
            this.lblAmmend.TabIndex = 0;
            this.lblAmmend.Tag = "2";
            this.lblAmmend.Text = "A";
            this.lblAmmend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmmend.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // lblWithdraw
            // 
            this.lblWithdraw.BackColor = System.Drawing.Color.Chocolate;
            this.lblWithdraw.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWithdraw.Location = new System.Drawing.Point(236, 0);
            this.lblWithdraw.Name = "lblWithdraw";
            this.lblWithdraw.Size = new System.Drawing.Size(25, 25);
            this.lblWithdraw.TabIndex = 1;
            this.lblWithdraw.Tag = "3";
            this.lblWithdraw.Text = "W";
            this.lblWithdraw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWithdraw.Click += new System.EventHandler(this.lblTab_Click);
            // 
            // tblBody
            // 
            this.tblBody.BackColor = System.Drawing.SystemColors.Control;
            this.tblBody.ColumnCount = 3;
            this.tblBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tblBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tblBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBody.Controls.Add(this.tabControl1, 2, 0);
            this.tblBody.Controls.Add(this.pnlOrder, 0, 0);
            this.tblBody.Controls.Add(this.orderBook1, 1, 0);
            this.tblBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblBody.Location = new System.Drawing.Point(3, 23);
            this.tblBody.Name = "tblBody";
            this.tblBody.RowCount = 1;
            this.tblBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tblBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tblBody.Size = new System.Drawing.Size(944, 300);
            this.tblBody.TabIndex = 151;
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(553, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(388, 294);
            this.tabControl1.TabIndex = 151;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tradeBook);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(380, 265);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Trade Book";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tradeBook
            // 
            this.tradeBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeBook.dtpEnd = new System.DateTime(2022, 5, 11, 9, 38, 25, 583);
            this.tradeBook.dtpStart = new System.DateTime(2022, 5, 11, 9, 38, 25, 583);
            this.tradeBook.Location = new System.Drawing.Point(3, 3);
            this.tradeBook.Name = "tradeBook";
            this.tradeBook.Size = new System.Drawing.Size(374, 259);
            this.tradeBook.StockCode = null;
            this.tradeBook.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tradeTime1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(380, 265);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Trade Time Detail";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tradeTime1
            // 
            this.tradeTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeTime1.dtpDate = new System.DateTime(2022, 5, 11, 9, 38, 25, 583);
            this.tradeTime1.Location = new System.Drawing.Point(3, 3);
            this.tradeTime1.Name = "tradeTime1";
            this.tradeTime1.Size = new System.Drawing.Size(374, 259);
            this.tradeTime1.StockCode = null;
            this.tradeTime1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.candleChart1);
            this.tabPage4.Controls.Add(this.liveTrade1);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(380, 265);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Historical Chart";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // candleChart1
            // 
            this.candleChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.candleChart1.dtpEnd = new System.DateTime(2022, 4, 25, 10, 31, 51, 896);
            this.candleChart1.dtpStart = new System.DateTime(2022, 4, 5, 10, 31, 51, 896);
            this.candleChart1.Location = new System.Drawing.Point(0, 0);
            this.candleChart1.Name = "candleChart1";
            this.candleChart1.Size = new System.Drawing.Size(380, 265);
            this.candleChart1.StockCode = null;
            this.candleChart1.TabIndex = 0;
            // 
            // lblPin
            // 
            this.lblPin.BackColor = System.Drawing.Color.Yellow;
            this.lblPin.Location = new System.Drawing.Point(81, 178);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(176, 22);
            this.lblPin.TabIndex = 153;
            this.lblPin.Text = "PIN Required";
            this.lblPin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPin.Click += new System.EventHandler(this.lblPin_Click);
            // 
            // lblLoginBlock
            // 
            this.lblLoginBlock.Location = new System.Drawing.Point(275, 355);
            this.lblLoginBlock.Name = "lblLoginBlock";
            this.lblLoginBlock.Size = new System.Drawing.Size(445, 132);
            this.lblLoginBlock.TabIndex = 154;
            this.lblLoginBlock.Text = "Please login PIN first to access ";
            this.lblLoginBlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoginBlock.Click += new System.EventHandler(this.lblPin_Click);
            // 
            // Form008
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(950, 600);
            this.Controls.Add(this.pnlHeaderOrder);
            this.Controls.Add(this.lblPin);
            this.Controls.Add(this.lblLoginBlock);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.cboClientIDFilter);
            this.Controls.Add(this.tabOrderList);
            this.Controls.Add(this.tblBody);
            this.Controls.Add(this.cboClientID);
            this.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.Name = "Form008";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "008";
            this.Text = "Quick Order";
            this.Activated += new System.EventHandler(this.Form008_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form008_FormClosed);
            this.Load += new System.EventHandler(this.frm008_Load);
            this.ResizeEnd += new System.EventHandler(this.Form008_ResizeEnd);
            this.Controls.SetChildIndex(this.cboClientID, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.tblBody, 0);
            this.Controls.SetChildIndex(this.tabOrderList, 0);
            this.Controls.SetChildIndex(this.cboClientIDFilter, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLoginBlock, 0);
            this.Controls.SetChildIndex(this.lblPin, 0);
            this.Controls.SetChildIndex(this.pnlHeaderOrder, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).EndInit();
            this.tabOrderList.ResumeLayout(false);
            this.tabAllOrder.ResumeLayout(false);
            this.tabOpenOrder.ResumeLayout(false);
            this.tabMatchOrder.ResumeLayout(false);
            this.tabPortfolio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdxClientStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).EndInit();
            this.tabOrder.ResumeLayout(false);
            this.tabBuy.ResumeLayout(false);
            this.tabSell.ResumeLayout(false);
            this.tabAmend.ResumeLayout(false);
            this.tabWithdraw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsClient_Stock)).EndInit();
            this.pnlOrder.ResumeLayout(false);
            this.pnlHeaderOrder.ResumeLayout(false);
            this.tblBody.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Janus.Windows.GridEX.GridEX grdxQuoteB;
        private TabControl tabOrder;
        private TabPage tabBuy;
        private TabPage tabSell;
        private TabPage tabWithdraw;
        private TabPage tabAmend;
        /// <summary>
        /// Both amend panels sit on tabAmend and fill it; Visible decides which one is shown.
        /// </summary>
        private OrderAmmendSellMini orderAmmendSellMini1;
        private OrderAmmendBuyMini orderAmmendBuyMini1;
        private OrderBuyMini orderBuyMini1;
        private OrderWithdrawMini orderWithdrawMini1;
        private OrderSellMini orderSellMini1;
        /// <summary>
        /// Form-level dataset created in InitializeComponent; bsClient binds to it at first, and it
        /// receives the copied rows in DSetTALRANIA_OnClientStockFromQuote.
        /// </summary>
        private S21DSet s21DSetPtr;
        /// <summary>
        /// Rebound to the shared Client table in Load, and shared by both client boxes.
        /// </summary>
        private BindingSource bsClient;
        private ComboBox cboClientID;
        private OrderBook orderBook1;
        private TabControl tabOrderList;
        private TabPage tabAllOrder;
        private TabPage tabOpenOrder;
        private LiveTrade liveTrade1;
        private TabPage tabMatchOrder;
        private TabPage tabPortfolio;
        /// <summary>
        /// Back the all-orders tab; orderListAll2 and orderListAll3 back the open ("O") and matched
        /// ("M") tabs.
        /// </summary>
        private OrderListAll orderListAll1;
        /// <summary>
        /// Rebound to the shared Client_Stock table in Load, and filtered by ClientID from
        /// cboClientIDFilter.
        /// </summary>
        private BindingSource bsClient_Stock;
        private OrderListAll orderListAll2;
        private OrderListAll orderListAll3;
        private Button btnRefresh;
        private ComboBox cboClientIDFilter;
        private Panel pnlOrder;
        /// <summary>
        /// Holds the four tab header labels, which are docked right and resized by displayHeader.
        /// </summary>
        private Panel pnlHeaderOrder;
        private Label lblBuy;
        private Label lblSell;
        private Label lblWithdraw;
        private Label lblAmmend;
        private TableLayoutPanel tblBody;
        private TALRANIA.LayoutTools.GridEXAdv grdxClientStock;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TALRANIA.Net.CustomizedControl.TradeTime tradeTime1;
        /// <summary>
        /// Raised over the order entry area while no PIN has been entered.
        /// </summary>
        private Label lblPin;
        private TabPage tabPage4;
        private CustomizedControl.StockChartX.CandleChart candleChart1;
        /// <summary>
        /// Stretched over the order lists by tabOrderList_Resize, and raised or lowered together
        /// with lblPin.
        /// </summary>
        private Label lblLoginBlock;
        private CustomizedControl.TradeBook tradeBook;
    }
}
