/*
 * Lets the user pick a client and a stock, shows that stock's quote and order book, the client's
 * holdings grid, trade limit and balance, and sends buy or sell orders. Load subscribes handlers
 * to shared Program objects, and FormClosed removes them. A stock change runs GetData, which
 * clears the local copy, subscribes to the new code and requests limit and balance; the replies
 * arrive as events filtered by the current client and stock. A 10 ms timer copies order-book rows,
 * and quote rows flagged by quote events, from Program.DSetTALRANIA into dsMarketInfo. Buy and
 * Sell check amount against limit, or quantity against balance, before SendOrder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using TALRANIA.Net;
using TALRANIA.Net.Data;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Common;

namespace TALRANIA.Net.FormChild
{
    public class Form601 : FormChild
    {

        /// <summary>
        /// Order-book control; Load sets its data source to bsOrderBook, so it shows the rows
        /// copied into dsMarketInfo.
        /// </summary>
        private TALRANIA.Net.CustomizedControl.OrderBookNew cOrderBook;
        /// <summary>
        /// Queue filled by quote events and emptied by each timer tick. Only its count matters,
        /// because processDataQuote always looks up lastStockId.
        /// </summary>
        private List<string> quoteList = new List<string>();
        private System.Windows.Forms.BindingSource bsQuote;
        /// <summary>
        /// Form-local dataset holding only the current stock's quote and order-book rows, copied
        /// from the shared dataset by the timer.
        /// </summary>
        private TALRANIA.Net.Data.S21DSet dsMarketInfo;
        private System.Windows.Forms.BindingSource bsOrderBook; 
        /// <summary>
        /// Stock code now shown. It starts empty, so GetData returns early while the stock box is
        /// still empty.
        /// </summary>
        private string lastStockId = "";

        private System.Windows.Forms.Timer tmrTransferData;
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.ComboBox cboClientID;
        private System.Windows.Forms.Label lblStockID;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblStockBal;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.ComboBox cboStockID;
        private TALRANIA.LayoutTools.GridEXAdv grdxClientStock;
        private System.Windows.Forms.TextBox txtTradeLimit;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.BindingSource ClientStockBS;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnBuy;

        public Form601()
        {
            InitializeComponent();
            ShowLink = true;
        }

        /// <summary>
        /// Detaches all six handlers Load attached to Program-level objects, so those shared
        /// objects stop calling into a closed form.
        /// </summary>
        private void Form601_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            Program.AppFrmMain.OnStockIDChange -= AppFrmMain_OnStockIDChange;
            Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
            Program.DSetTALRANIA.OnTradeLimitLastData -= DSetTALRANIA_OnTradeLimitLastData;
            Program.DSetTALRANIA.OnRTOrderChangedData -= DSetTALRANIA_OnRTOrderChangedData;
        }

        private void Form601_Load(object sender, EventArgs e)
        {
            foreach (S21DSet.ClientRow item in Program.DSetTALRANIA.Client)
            {
                cboClientID.Items.Add(item.ClientID);
            }

            // Restores the client choice shared across forms. When this changes the index, it
            // raises cboClientID_SelectedIndexChanged, which filters the holdings grid.
            cboClientID.SelectedIndex = Program.ClientIDSelectedIndex;
            cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
            Program.AppFrmMain.GetStockLink(this, cboStockID);
            cOrderBook.OrderBookDataSource = bsOrderBook;

            // A saved grid layout is applied only when its file exists; otherwise the grid keeps
            // its designer layout.
            if (File.Exists(Program.LayoutsPath + "ClientStock.gxl"))
                using (FileStream dt = new FileStream(Program.LayoutsPath + "ClientStock.gxl", FileMode.Open))
                {
                    grdxClientStock.GridEX1.LoadLayoutFile(dt);
                }

            // Rebinds the holdings grid to the shared Client_Stock table instead of the designer's
            // binding to dsMarketInfo.
            ClientStockBS.DataSource = Program.DSetTALRANIA.Client_Stock;
            grdxClientStock.GridEX1.GroupByBoxVisible = false;
            grdxClientStock.DataSource = ClientStockBS;
            ColoringGridEx.FilterOrderDone(grdxClientStock);
            bsQuote.ListChanged += bsQuote_ListChanged;
            bsOrderBook.ListChanged += bsOrderBook_ListChanged;

            string OrderBookNewLayouts = Program.LayoutsPath + "OrderBookNew.gxl";

            if (File.Exists(OrderBookNewLayouts)) cOrderBook.OrderBookLayout = OrderBookNewLayouts;

            Program.DSetTALRANIA.OnQuoteDataChanged += new System.EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);
            Program.OnBaseThemeColorChanged += new System.EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            Program.DSetTALRANIA.OnStockBalanceData += new System.EventHandler<StockBalanceDataEventArgs>(DSetTALRANIA_OnStockBalanceData);
            Program.DSetTALRANIA.OnTradeLimitLastData += DSetTALRANIA_OnTradeLimitLastData;
            Program.DSetTALRANIA.OnRTOrderChangedData += DSetTALRANIA_OnRTOrderChangedData;
            Program.AppFrmMain.OnStockIDChange += new System.EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);
            // Loads the first stock before the timer is enabled, so the first tick already has a
            // code to copy.
            GetData();
            tmrTransferData.Enabled = true;
            SetColor();
        }

        /// <summary>
        /// Any real-time order change can alter both limit and balance, so both are requested
        /// again.
        /// </summary>
        private void DSetTALRANIA_OnRTOrderChangedData(object sender, OrderChangedDataEventArgs e) => RequestBalanceLimit();

        /// <summary>
        /// Limit replies for every client arrive here, so only a trimmed, case-insensitive match on
        /// the selected client is shown. N0 rounds to whole units; in en-US, 1234567.8 displays as
        /// "1,234,568". The text is also stored in Program.Limit.
        /// </summary>
        private void DSetTALRANIA_OnTradeLimitLastData(object sender, TradeLimitDataEventArgs e)
        {
            try
            {
                if (e == null)
                    return;

                if (e.ClientID.Trim().ToUpper() != cboClientID.Text.Trim().ToUpper())
                    return;

                double data;
                data = e.TradeLimit;
                txtTradeLimit.Text = data.ToString("N0");
                Program.Limit = txtTradeLimit.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Balance arrives as text in shares; a failed parse leaves 0. It is divided by the lot
        /// size and floored, so 2,550 shares with a lot of 100 display as 25 lots.
        /// </summary>
        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            try
            {
                if (e == null)
                    return;

                if (e.ClientID.ToUpper().Trim() != cboClientID.Text.Trim().ToUpper())
                    return;

                if (e.StockID.ToUpper().Trim() != cboStockID.Text.Trim().ToUpper())
                    return;

                double data = 0;
                double.TryParse(e.Balance, out data);
                double Lot = Program.AppFrmMain.getLotInShare(cboStockID.Text);
                txtBalance.Text = Math.Floor(data / Lot).ToString("N0");
                Program.Balance = txtBalance.Text;
            }
            catch
            {
            }
        }

        private void SetColor()
        {
            ColoringGridEx.OrderBookNewColor(cOrderBook.GridEXAdvOrderBook);
            ColoringGridEx.Form101SetColor(grdxClientStock);
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e) => SetColor();

        /// <summary>
        /// Only queues the current code when an event names it; the UI copy waits for the next
        /// timer tick.
        /// </summary>
        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            try
            {
                if (e.CodeList.Exists(x => x == lastStockId))
                {
                    quoteList.Add(lastStockId);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the order-book sync id on change. dsMarketInfo is unregistered only once the
        /// quote id is also empty, mirroring bsQuote_ListChanged.
        /// </summary>
        private void bsOrderBook_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (dsMarketInfo.OrderBookIdSynchronized != "")
            {
                dsMarketInfo.OrderBookIdSynchronized = "";
                if (string.IsNullOrEmpty(dsMarketInfo.QuoteIdSynchronized))
                    Program.DSetTALRANIA.UnregisterClient(dsMarketInfo);
            }
        }

        /// <summary>
        /// Same rule as bsOrderBook_ListChanged with the roles swapped: unregister only after both
        /// ids are empty.
        /// </summary>
        private void bsQuote_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (dsMarketInfo.QuoteIdSynchronized != "")
            {
                dsMarketInfo.QuoteIdSynchronized = "";
                if (string.IsNullOrEmpty(dsMarketInfo.OrderBookIdSynchronized))
                    Program.DSetTALRANIA.UnregisterClient(dsMarketInfo);
            }
        }

        /// <summary>
        /// Single quotes are stripped because the code is later put inside quoted Select filters.
        /// Choosing the same stock again does nothing. Otherwise the old code is released and both
        /// local tables are cleared before lastStockId changes, so no rows from the old stock
        /// remain. An empty code stops there. A non-empty code is subscribed, then queued so the
        /// next tick copies its existing quote even before any quote event arrives.
        /// </summary>
        private void GetData()
        {
            string StockID = cboStockID.Text.Replace("'", "");
            if (lastStockId == StockID)
                return;

            Program.IqpInfoComm.DeinterestingOnQuote(lastStockId);
            dsMarketInfo.Quote.Clear();
            dsMarketInfo.OrderBook.Clear();

            lastStockId = StockID;
            if (string.IsNullOrEmpty(lastStockId))
                return;

            Program.AppFrmMain.send_quote_subscribtion(lastStockId);
            cOrderBook.StockCode = lastStockId;

            Program.IqpInfoComm.InterestingOnQuote(lastStockId);
            quoteList.Add(lastStockId);

            RequestBalanceLimit();
        }

        /// <summary>
        /// Program.Limit and Program.Balance are reset to "0" first, so the shared values never
        /// hold the previous stock's figures while replies are pending. Results return through the
        /// TradeLimit and StockBalance events.
        /// </summary>
        private void RequestBalanceLimit()
        {
            Program.Limit = "0";
            Program.Balance = "0";

            Program.AppFrmMain.RequestTradeLimitClient(cboClientID.Text, cboStockID.Text, "RG");
            Program.RTradeComm.RequestStockBalance(cboClientID.Text, cboStockID.Text, "RG");
        }

        /// <summary>
        /// Runs every 10 ms: the order book first, then the quote.
        /// </summary>
        private void tmrTransferData_Tick(object sender, EventArgs e)
        {
            processDataOrderbook();
            processDataQuote();
        }

        /// <summary>
        /// Drains the whole queue at once, so several events within one tick produce one copy. The
        /// local row is replaced only when its ArrivalSequence differs from the source.
        /// AcceptChanges then marks the local table as unchanged.
        /// </summary>
        private void processDataQuote()
        {
            int count = quoteList.Count;
            if (count <= 0) return;
            quoteList.RemoveRange(0, count);

            S21DSet.QuoteRow srcRow = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
            S21DSet.QuoteRow desRow = dsMarketInfo.Quote.FindByCode(lastStockId);

            if (srcRow == null) return;

            if (desRow == null)
            {
                // desRow belum ada
                dsMarketInfo.Quote.ImportRow(srcRow);
            }
            else if ((desRow != null) && srcRow.ArrivalSequence != desRow.ArrivalSequence)
            {
                dsMarketInfo.Quote.Rows.Remove(desRow);
                dsMarketInfo.Quote.ImportRow(srcRow);
            }

            dsMarketInfo.Quote.AcceptChanges();

            // Recolors the order book against the source row's close price.
            cOrderBook.SetRecolor(srcRow.ClosePrice.ToString());
        }

        /// <summary>
        /// DisplayData runs on every tick, whether or not rows change. If local rows exist and the
        /// first row's ArrivalSequence matches the source, nothing is copied. Otherwise every local
        /// row for the stock is removed and every source row is imported. For example, 10 source
        /// rows at sequence 57 over 10 local rows at 56 replace all 10.
        /// </summary>
        private void processDataOrderbook()
        {
            cOrderBook.DisplayData();

            S21DSet.OrderBookRow[] srcRows = (S21DSet.OrderBookRow[])Program.DSetTALRANIA.OrderBook.Select("StockCode='" + lastStockId + "'"),
                desRows = (S21DSet.OrderBookRow[])dsMarketInfo.OrderBook.Select("StockCode='" + lastStockId + "'");

            if ((srcRows == null) || (srcRows.Length == 0))
                return;

            if ((desRows == null) || (desRows.Length == 0))
            {
            }
            else
            {
                if ((desRows.Length > 0) && (srcRows[0].ArrivalSequence == desRows[0].ArrivalSequence))
                    return;

                for (int i = 0; i < desRows.Length; i++)
                    dsMarketInfo.OrderBook.Rows.Remove(desRows[i]);
            }

            for (int i = 0; i < srcRows.Length; i++)
                dsMarketInfo.OrderBook.ImportRow(srcRows[i]);
        }

        #region "Section 2"

        /// <summary>
        /// Doubles single quotes for the filter expression, so O'Neil becomes 'O''Neil'. The index
        /// is saved for other forms to reuse.
        /// </summary>
        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClientStockBS.Filter = "ClientID = '" + cboClientID.Text.Replace("'", "''") + "'";
            Program.ClientIDSelectedIndex = cboClientID.SelectedIndex;
        }

        /// <summary>
        /// Broadcasts the change only when this is the last active form, so a change applied here
        /// from another form's event is not re-broadcast from an inactive form.
        /// </summary>
        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetData();
            if (Program.LastActiveForm == this)
                Program.AppFrmMain.OnStockIDChangeInvoke(cboStockID.Text, LinkStock, Name, true);
        }

        /// <summary>
        /// Amount is lots × shares per lot × price. For example, 5 lots × 100 × 1,250 gives
        /// 625,000. A negative entry is reset to "0", which raises TextChanged and recalculates.
        /// </summary>
        private void CalculateAmount()
        {
            double price = Program.AppFrmMain.doubletryparse(txtPrice.Text);
            if (price < 0)
            {
                txtPrice.Text = "0";
                return;
            }

            double Lot = Program.AppFrmMain.doubletryparse(txtQty.Text);
            if (Lot < 0)
            {
                txtQty.Text = "0";
                return;
            }

            int InShare = Program.AppFrmMain.getLotInShare(cboStockID.Text);
            txtAmount.Text = (Lot * InShare * price).ToString("N0");
        }

        private void txtQty_TextChanged(object sender, EventArgs e) => CalculateAmount();

        private void txtPrice_TextChanged(object sender, EventArgs e) => CalculateAmount();

        /// <summary>
        /// Price and quantity are cast to int, dropping any fraction, and must both be positive.
        /// Limit and balance are read from the displayed text. All fields then reset to "0", and
        /// the price and quantity resets recalculate the amount.
        /// </summary>
        private void SendOrder(string BuySell)
        {
            int Price = (int)Program.AppFrmMain.doubletryparse(txtPrice.Text);
            if (Price <= 0)
            {
                _ = MessageBox.Show("The price may not lower then zero");
                return;
            }

            int PriceType = (int)Program.AppFrmMain.doubletryparse(txtPrice.Text);

            int OrderType = 1;

            int Lot = (int)Program.AppFrmMain.doubletryparse(txtQty.Text);
            if (Lot <= 0)
            {
                _ = MessageBox.Show("The quantity may not lower then zero");
                return;
            }

            int ResultID = 0;

            double TradeLimit = Program.AppFrmMain.doubletryparse(txtTradeLimit.Text);
            double Balance = Program.AppFrmMain.doubletryparse(txtBalance.Text);

            Program.AppFrmMain.SendMatrix(cboClientID.Text, cboStockID.Text, Price, PriceType, OrderType, Lot,
                                DateTime.Now, ResultID, BuySell, TradeLimit, Balance);

            txtPrice.Text = "0";
            txtQty.Text = "0";
            txtAmount.Text = "0";
            txtTradeLimit.Text = "0";
            txtBalance.Text = "0";
        }

        /// <summary>
        /// When the amount exceeds the trade limit, a controller user (AsController "1") may
        /// confirm, with No as the default button; any other user is blocked. The button stays
        /// disabled while SendOrder runs.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.doubletryparse(txtAmount.Text) > Program.AppFrmMain.doubletryparse(txtTradeLimit.Text))
            {
                if (Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController == "1") //controller
                {
                    if (MessageBox.Show("Order OverLimit, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                        return;
                }
                else
                {
                    _ = MessageBox.Show("Order OverLimit");
                    return;
                }
            }

            btnBuy.Enabled = false;
            SendOrder("B");
            btnBuy.Enabled = true;
        }

        /// <summary>
        /// A client that isn't found gets an empty category and takes the ordinary branch. For the
        /// BYORDER2 category, an amount above the limit cancels with no override. Otherwise,
        /// quantity in lots is compared with the balance, which is also shown in lots, and only a
        /// controller may proceed past a shortfall.
        /// </summary>
        private void btnSell_Click(object sender, EventArgs e)
        {
            string ClientCategory = "";
            S21DSet.ClientRow RowClient = Program.DSetTALRANIA.Client.FindByClientID(cboClientID.Text);
            if (RowClient != null) ClientCategory = RowClient.ClientCategory;

            if (ClientCategory == "BYORDER2")   //Short Sell
            {
                if (Program.AppFrmMain.doubletryparse(txtAmount.Text) > Program.AppFrmMain.doubletryparse(txtTradeLimit.Text))
                {
                    MessageBox.Show("Short Sell, Order Canceled!!");
                    return;
                }
            }
            else
            {
                if (Program.AppFrmMain.doubletryparse(txtQty.Text) > Program.AppFrmMain.doubletryparse(txtBalance.Text))
                {
                    if (Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController == "1") //controller
                    {
                        if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                            return;
                    }
                    else
                    {
                        _ = MessageBox.Show("Short Sell, Order Canceled!");
                        return;
                    }
                }
            }

            btnSell.Enabled = false;
            SendOrder("S");
            btnSell.Enabled = true;

        }

        #endregion

        /// <summary>
        /// ChangeStock decides whether this form follows another form's stock. Setting the text can
        /// raise SelectedIndexChanged and therefore GetData.
        /// </summary>
        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            if (Program.AppFrmMain.ChangeStock(cboStockID.Text, e.Code, Name, e.NameForm, LinkStock, e.Link))
                cboStockID.Text = e.Code;
        }

        /// <summary>
        /// Records this form as last active; cboStockID_SelectedIndexChanged checks this before
        /// broadcasting.
        /// </summary>
        private void Form601_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        #region "Windows Code"

        /// <summary>
        /// Disposes the container that owns the timer and the binding sources, then the base form.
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
        /// Designer setup binds bsQuote and bsOrderBook to dsMarketInfo. The SetChildIndex calls
        /// leave the grid at index 0 and panelHeader last. Because WinForms docks controls from the
        /// highest index down, the header, panel1 and the order book stack at the top, and the grid
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            cOrderBook = new OrderBookNew();
            tmrTransferData = new Timer(components);

            panel1 = new Panel();
            btnSell = new Button();
            btnBuy = new Button();
            txtPrice = new TextBox();
            lblPrice = new Label();
            txtTradeLimit = new TextBox();
            lblLimit = new Label();
            txtAmount = new TextBox();
            lblAmount = new Label();
            txtQty = new TextBox();
            lblQty = new Label();
            cboStockID = new ComboBox();
            lblStockID = new Label();
            txtBalance = new TextBox();
            lblStockBal = new Label();
            cboClientID = new ComboBox();
            lblClientID = new Label();

            grdxClientStock = new TALRANIA.LayoutTools.GridEXAdv();

            bsQuote = new BindingSource(components);
            dsMarketInfo = new S21DSet();
            bsOrderBook = new BindingSource(components);
            ClientStockBS = new BindingSource(components);

            panel1.SuspendLayout();
            ((ISupportInitialize)grdxClientStock).BeginInit();
            ((ISupportInitialize)bsQuote).BeginInit();
            ((ISupportInitialize)dsMarketInfo).BeginInit();
            ((ISupportInitialize)bsOrderBook).BeginInit();
            ((ISupportInitialize)ClientStockBS).BeginInit();
            SuspendLayout();

            panelHeader.Size = new System.Drawing.Size(444, 20);

            cOrderBook.Dock = DockStyle.Top;
            cOrderBook.Location = new System.Drawing.Point(3, 83);
            cOrderBook.Name = "cOrderBook";
            cOrderBook.OrderBookDataSource = null;
            cOrderBook.Size = new System.Drawing.Size(444, 250);
            cOrderBook.StockCode = null;
            cOrderBook.TabIndex = 13;
            cOrderBook.TabStop = false;

            tmrTransferData.Interval = 10;
            tmrTransferData.Tick += new System.EventHandler(tmrTransferData_Tick);

            panel1.Controls.Add(btnSell);
            panel1.Controls.Add(btnBuy);
            panel1.Controls.Add(txtPrice);
            panel1.Controls.Add(lblPrice);
            panel1.Controls.Add(txtTradeLimit);
            panel1.Controls.Add(lblLimit);
            panel1.Controls.Add(txtAmount);
            panel1.Controls.Add(lblAmount);
            panel1.Controls.Add(txtQty);
            panel1.Controls.Add(lblQty);
            panel1.Controls.Add(cboStockID);
            panel1.Controls.Add(lblStockID);
            panel1.Controls.Add(txtBalance);
            panel1.Controls.Add(lblStockBal);
            panel1.Controls.Add(cboClientID);
            panel1.Controls.Add(lblClientID);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(3, 23);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(444, 60);
            panel1.TabIndex = 14;

            //btnSell
            btnSell.BackColor = System.Drawing.Color.WhiteSmoke;
            btnSell.ForeColor = System.Drawing.Color.Black;
            btnSell.Location = new System.Drawing.Point(391, 4);
            btnSell.Name = "btnSell";
            btnSell.Size = new System.Drawing.Size(45, 23);
            btnSell.TabIndex = 6;
            btnSell.Text = "Sell";
            btnSell.UseVisualStyleBackColor = false;
            btnSell.Click += new System.EventHandler(btnSell_Click);

            btnBuy.BackColor = System.Drawing.Color.WhiteSmoke;
            btnBuy.ForeColor = System.Drawing.Color.Black;
            btnBuy.Location = new System.Drawing.Point(343, 4);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new System.Drawing.Size(42, 23);
            btnBuy.TabIndex = 5;
            btnBuy.Text = "Buy";
            btnBuy.UseVisualStyleBackColor = false;
            btnBuy.Click += new System.EventHandler(btnBuy_Click);

            //txtPrice
            txtPrice.Location = new System.Drawing.Point(155, 32);
            txtPrice.Name = "txtPrice";
            txtPrice.Size = new System.Drawing.Size(57, 20);
            txtPrice.TabIndex = 3;
            txtPrice.Text = "0";
            txtPrice.TextAlign = HorizontalAlignment.Right;
            txtPrice.TextChanged += new System.EventHandler(txtPrice_TextChanged);

            //lblPrice
            lblPrice.AutoSize = true;
            lblPrice.Location = new System.Drawing.Point(118, 35);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(31, 13);
            lblPrice.TabIndex = 12;
            lblPrice.Text = "Price";

            //txtTradeLimit
            txtTradeLimit.Enabled = false;
            txtTradeLimit.Location = new System.Drawing.Point(250, 6);
            txtTradeLimit.Name = "txtTradeLimit";
            txtTradeLimit.ReadOnly = true;
            txtTradeLimit.Size = new System.Drawing.Size(84, 20);
            txtTradeLimit.TabIndex = 11;
            txtTradeLimit.TabStop = false;
            txtTradeLimit.Text = "0";
            txtTradeLimit.TextAlign = HorizontalAlignment.Right;

            //lblLimit
            lblLimit.AutoSize = true;
            lblLimit.Location = new System.Drawing.Point(221, 8);
            lblLimit.Name = "lblLimit";
            lblLimit.Size = new System.Drawing.Size(20, 13);
            lblLimit.TabIndex = 10;
            lblLimit.Text = "TL";

            //txtAmount
            txtAmount.Enabled = false;
            txtAmount.Location = new System.Drawing.Point(352, 33);
            txtAmount.Name = "txtAmount";
            txtAmount.ReadOnly = true;
            txtAmount.Size = new System.Drawing.Size(84, 20);
            txtAmount.TabIndex = 9;
            txtAmount.TabStop = false;
            txtAmount.Text = "0";
            txtAmount.TextAlign = HorizontalAlignment.Right;

            //lblAmount
            lblAmount.AutoSize = true;
            lblAmount.Location = new System.Drawing.Point(318, 36);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new System.Drawing.Size(28, 13);
            lblAmount.TabIndex = 8;
            lblAmount.Text = "Amt:";

            //txtQty
            txtQty.Location = new System.Drawing.Point(250, 32);
            txtQty.Name = "txtQty";
            txtQty.Size = new System.Drawing.Size(57, 20);
            txtQty.TabIndex = 4;
            txtQty.Text = "0";
            txtQty.TextAlign = HorizontalAlignment.Right;
            txtQty.TextChanged += new System.EventHandler(txtQty_TextChanged);

            //lblQty
            lblQty.AutoSize = true;
            lblQty.Location = new System.Drawing.Point(221, 35);
            lblQty.Name = "lblQty";
            lblQty.Size = new System.Drawing.Size(23, 13);
            lblQty.TabIndex = 6;
            lblQty.Text = "Qty";

            //cboStockID
            cboStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboStockID.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboStockID.FormattingEnabled = true;
            cboStockID.Location = new System.Drawing.Point(40, 32);
            cboStockID.Name = "cboStockID";
            cboStockID.Size = new System.Drawing.Size(75, 21);
            cboStockID.TabIndex = 2;
            cboStockID.SelectedIndexChanged += new System.EventHandler(cboStockID_SelectedIndexChanged);

            //lblStockID
            lblStockID.AutoSize = true;
            lblStockID.Location = new System.Drawing.Point(-1, 36);
            lblStockID.Name = "lblStockID";
            lblStockID.Size = new System.Drawing.Size(35, 13);
            lblStockID.TabIndex = 4;
            lblStockID.Text = "Stock";

            //txtBalance
            txtBalance.Enabled = false;
            txtBalance.Location = new System.Drawing.Point(155, 6);
            txtBalance.Name = "txtBalance";
            txtBalance.ReadOnly = true;
            txtBalance.Size = new System.Drawing.Size(57, 20);
            txtBalance.TabIndex = 3;
            txtBalance.TabStop = false;
            txtBalance.Text = "0";
            txtBalance.TextAlign = HorizontalAlignment.Right;

            //lblStockBal
            lblStockBal.AutoSize = true;
            lblStockBal.Location = new System.Drawing.Point(118, 8);
            lblStockBal.Name = "lblStockBal";
            lblStockBal.Size = new System.Drawing.Size(25, 13);
            lblStockBal.TabIndex = 2;
            lblStockBal.Text = " Bal";

            //cboClientID
            cboClientID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboClientID.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboClientID.FormattingEnabled = true;
            cboClientID.Location = new System.Drawing.Point(40, 6);
            cboClientID.Name = "cboClientID";
            cboClientID.Size = new System.Drawing.Size(75, 21);
            cboClientID.TabIndex = 1;
            cboClientID.SelectedIndexChanged += new System.EventHandler(cboClientID_SelectedIndexChanged);

            //lblClientID
            lblClientID.AutoSize = true;
            lblClientID.Location = new System.Drawing.Point(1, 9);
            lblClientID.Name = "lblClientID";
            lblClientID.Size = new System.Drawing.Size(33, 13);
            lblClientID.TabIndex = 0;
            lblClientID.Text = "Client";

            grdxClientStock.AppFontFamily = null;
            grdxClientStock.DataSource = null;
            grdxClientStock.Dock = DockStyle.Fill;
            grdxClientStock.Location = new System.Drawing.Point(3, 333);
            grdxClientStock.Name = "grdxClientStock";
            grdxClientStock.RepositoryManager = null;
            grdxClientStock.Size = new System.Drawing.Size(444, 164);
            grdxClientStock.TabIndex = 0;
            grdxClientStock.TabStop = false;

            //bsQuote
            bsQuote.DataMember = "Quote";
            bsQuote.DataSource = dsMarketInfo;

            //dsMarketInfo
            dsMarketInfo.DataSetName = "S21DSet";
            dsMarketInfo.OrderBookIdSynchronized = null;
            dsMarketInfo.PreOpeningTime = null;
            dsMarketInfo.ProgressSendStock = 490;
            dsMarketInfo.QuoteIdSynchronized = null;
            dsMarketInfo.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            dsMarketInfo.Session = null;
            dsMarketInfo.Session1Time = null;
            dsMarketInfo.Session2Time = null;
            dsMarketInfo.TotalSendStock = 490;

            //bsOrderBook
            bsOrderBook.DataMember = "OrderBook";
            bsOrderBook.DataSource = dsMarketInfo;
            bsOrderBook.Filter = "";

            //ClientStockBs
            ClientStockBS.DataMember = "Client_Stock";
            ClientStockBS.DataSource = dsMarketInfo;

            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(450, 500);

            Controls.Add(grdxClientStock);
            Controls.Add(cOrderBook);
            Controls.Add(panel1);

            Name = "Form601";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Speed Order";
            Activated += new System.EventHandler(Form601_Activated);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form601_FormClosed);
            Load += new System.EventHandler(Form601_Load);

            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(cOrderBook, 0);
            Controls.SetChildIndex(grdxClientStock, 0);

            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)grdxClientStock).EndInit();
            ((ISupportInitialize)bsQuote).EndInit();
            ((ISupportInitialize)dsMarketInfo).EndInit();
            ((ISupportInitialize)bsOrderBook).EndInit();
            ((ISupportInitialize)ClientStockBS).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
