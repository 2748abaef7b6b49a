/*
 * Shows one client's portfolio: margin parameters come from the shared Client table, cash figures
 * from Client_Cash, and per-stock rows from a grid bound to the shared Client_Stock table. Picking
 * a client stores lastClientID, subscribes quotes for the stocks that client holds or has orders
 * on, and sends stock, trade-limit and header requests. DSetTALRANIA events carry the replies
 * back. Most of them lead to Recalculate, which filters the binding sources, fills the boxes,
 * derives OverLimit, TopUp and ForceSell, and then calls updatedata to copy the grid's total row
 * into the value boxes. Handlers attached in Load are detached in FormClosed, and quote
 * subscriptions are tracked in ListStock so they can be released.
 */
using Janus.Windows.GridEX;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;
using TALRANIA.ProtocolFraming.RemoteTrading;
using System;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form101 : FormChild
    {
        /// <summary>
        /// Holds the fixed hover hints that setTooltip puts on the cash labels; the separate
        /// ToolTip1 shows notation detail on grid clicks.
        /// </summary>
        ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// The client the form is showing. Every filter, request and event check keys on it, and it
        /// stays empty until the first selection.
        /// </summary>
        string lastClientID = "";

        /// <summary>
        /// Stock IDs subscribed by GetMarketPrice. processDeinterestingOnQuote releases each one
        /// and empties the list, so it must run before another client's stocks are added, or the
        /// old subscriptions stay open.
        /// </summary>
        System.Collections.Generic.List<string> ListStock = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Stays false until Load finishes, so Resize events raised during construction skip
        /// ResizeClientStock.
        /// </summary>
        bool resize = false;

        /// <summary>
        /// True only for the first ValidatePIN call, so the login dialog opens by itself once;
        /// later calls only move the blocking label.
        /// </summary>
        bool isValidate = true;

        ToolTip ToolTip1 = new ToolTip();

        public Form101()
        {
            InitializeComponent();

            // Rebinding to the shared tables replaces the designer's binding to the local s21DSet,
            // so the grid and the ClientID filters work on the shared data as it arrives.
            clientStockBindingSource.DataSource = Program.DSetTALRANIA.Client_Stock;

            clientCashBindingSource.DataSource = Program.DSetTALRANIA.Client_Cash;

            // The saved layout is loaded only when ClientStock.gxl exists.
            if (System.IO.File.Exists(Program.LayoutsPath + "ClientStock.gxl"))
                using (System.IO.FileStream file = new System.IO.FileStream(Program.LayoutsPath + "ClientStock.gxl", System.IO.FileMode.Open))
                    grdxClientStock.GridEXObject.LoadLayoutFile(file);

            // Program_OnBaseThemeColorChanged reapplies this same colouring after a theme change.
            ColoringGridEx.Form101SetColor(grdxClientStock);
            RemoveGridMenu(grdxClientStock);
        }

        /// <summary>
        /// Runs on every activation, so Program.LastActiveForm always refers to the portfolio form
        /// focused most recently.
        /// </summary>
        private void frm101_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Called once from Load. ShowAlways lets the hints appear even while the form is not the
        /// active window.
        /// </summary>
        void setTooltip()
        {
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(lblDeposit, "Mutasi Cash nasabah");
            toolTip1.SetToolTip(lblAC, "Posisi Cash nasabah");
            toolTip1.SetToolTip(lblBuy, "Pembelian yang belum jatuh tempo");
            toolTip1.SetToolTip(lblSell, "Penjualan yang belum jatuh tempo");
            toolTip1.SetToolTip(lblBid, "Pembelian yang belum Match");
            toolTip1.SetToolTip(lblOffer, "Penjualan yang belum Match");
            toolTip1.SetToolTip(lblBuyRT, "Pembelian hari ini");

            toolTip1.SetToolTip(lblNetAC, "Cash + AC – Buy + Sell");
            toolTip1.SetToolTip(lblStockVal, "Aset berdasarkan Avg Price");
            toolTip1.SetToolTip(lblMarketVal, "Aset berdasarkan Last Price");
        }

        /// <summary>
        /// Handlers are removed from the long-lived Program and DSetTALRANIA objects so they no
        /// longer reach this closed form. Quote subscriptions are released, and the layout saved
        /// here is the one the constructor loads.
        /// </summary>
        void frm101_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnClientPortfolioHeaderData -= frm101_OnClientPortfolioHeaderData;
            Program.DSetTALRANIA.OnMITradeListDone -= frm101_OnMITradeListDone;
            Program.DSetTALRANIA.OnClientPortfolioDetailData -= frm101_OnClientPortfolioDetailData;
            Program.DSetTALRANIA.OnClientPositionPortfolioData -= frm101_onclientpositionportfoliodata;
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            Program.DSetTALRANIA.OnTradeLimitLastData -= frm101_OnTradeLimitLastData;
            Program.DSetTALRANIA.OnClientStockFromQuote -= Program_OnClientStockFromQuote;
            Program.OnLoginPIN -= Program_OnLoginPIN;
            // Releases the quote subscriptions this form opened, so none outlive it.
            processDeinterestingOnQuote();
            SaveGrid(grdxClientStock, "ClientStock.gxl");
        }

        private void frm101_Load(object sender, EventArgs e)
        {
            // Stops the designer from running code that reaches into Program.
            if (DesignMode)
                return;

            Program.AppFrmMain.GetBlockLogin(lblLoginBlock, Text);

            ValidatePIN();

            grdxClientStock.GridEXObject.DataSource = clientStockBindingSource;

            // Both combos are filled from the same rows in the same order, so an index picks the
            // matching ID and name in each.
            foreach (S21DSet.ClientRow _cs in Program.DSetTALRANIA.Client)
            {
                cboClientID.Items.Add(_cs.ClientID);
                cboClientName.Items.Add(_cs.ClientName);
            }

            if (cboClientID.Items.Count > 0)
            {
                // The shared index restores the client chosen last, and it must be below
                // Items.Count. Setting it fires cboClientID_SelectedIndexChanged at once, which
                // sends the first requests before the DSetTALRANIA handlers below are attached.
                cboClientID.SelectedIndex = Program.ClientIDSelectedIndex;
                cboClientName.SelectedIndex = Program.ClientIDSelectedIndex;
            }

            cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
            // Selecting the first stock fires cboStockID_SelectedIndexChanged, which requests that
            // stock's trade limit.
            if (cboStockID.Items.Count > 0)
                cboStockID.SelectedIndex = 0;

            ColoringGridEx.FilterOrderDone(grdxClientStock);

            Program.DSetTALRANIA.OnClientPortfolioHeaderData += frm101_OnClientPortfolioHeaderData;
            Program.DSetTALRANIA.OnMITradeListDone += frm101_OnMITradeListDone;
            Program.DSetTALRANIA.OnClientPortfolioDetailData += frm101_OnClientPortfolioDetailData;
            Program.DSetTALRANIA.OnClientPositionPortfolioData += frm101_onclientpositionportfoliodata;
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            Program.DSetTALRANIA.OnTradeLimitLastData += frm101_OnTradeLimitLastData;
            Program.DSetTALRANIA.OnClientStockFromQuote += Program_OnClientStockFromQuote;
            Program.OnLoginPIN += Program_OnLoginPIN;

            foreach (var stock in Program.DSetTALRANIA.Client_Stock)
                s21DSet.Client_Stock.ImportRow(stock);

            setTooltip();

            // Layout resizing is allowed only from here on, after the grid is bound and filled.
            resize = true;
        }

        private void Program_OnClientStockFromQuote(object sender, EventArgs e)
        {
            // Clearing before the import makes the local table mirror the shared one; without it,
            // each event would add duplicate rows.
            s21DSet.Client_Stock.Clear();

            foreach (var stock in Program.DSetTALRANIA.Client_Stock)
                s21DSet.Client_Stock.ImportRow(stock);
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form101SetColor(this.grdxClientStock);
        }

        private void frm101_OnTradeLimitLastData(object sender, TradeLimitDataEventArgs e)
        {
            if (e == null) return;

            // Trade-limit replies for any client arrive here. The trimmed, upper-cased comparison
            // makes " abc" match "ABC", so only replies for the shown client update the box.
            if (e.ClientID.Trim().ToUpper() != lastClientID.Trim().ToUpper())
                return;

            double temp = e.TradeLimit;
            this.txtTradeLimit.Text = temp.ToString("N0");
        }

        private void frm101_OnClientPortfolioHeaderData(object sender, RTClientPortfolioHeaderEventArgs e)
        {
            if (e == null)
                return;

            // The header reply is not checked against lastClientID; whatever header arrives fills
            // the contact boxes.
            txtPhone.Text = e.Data.Phone;
            txtFax.Text = e.Data.Fax;
            txtHP.Text = e.Data.Cellular;
            txtEmail.Text = e.Data.Email;
        }

        void frm101_onclientpositionportfoliodata(object sender, ClientPositionPorfolioDataEventArgs e)
        {
            Recalculate();
            // Re-enables the button that btnRefresh_Click disabled while the requests were
            // pending.
            btnRefresh.Enabled = true;
        }

        void frm101_OnClientPortfolioDetailData(object sender, ClientPorfolioDetailDataEventArgs e)
        {
            // Releasing first and then subscribing again keeps ListStock in step with the stock
            // rows the shared table holds now.
            processDeinterestingOnQuote();
            GetMarketPrice(lastClientID);
            Recalculate();
            ColoringGridEx.FilterOrderDone(grdxClientStock);

            btnRefresh.Enabled = true;
        }

        private void frm101_OnMITradeListDone(object sender, MITradeListDoneEventArgs e)
        {
            // This is an exact, case-sensitive match with the combo text, unlike the trade-limit
            // check. On a match the selection handler runs again and sends every request anew.
            if (e.ClientID != cboClientID.Text)
                return;

            cboClientID_SelectedIndexChanged(sender, e);

            btnRefresh.Enabled = true;
        }

        void Recalculate()
        {
            // Apostrophes are doubled so the filter expression stays valid; O'NEIL becomes
            // 'O''NEIL'.
            clientStockBindingSource.Filter = $"ClientID = '{lastClientID.Replace("'", "''")}'";
            clientCashBindingSource.Filter = $"ClientID = '{lastClientID.Replace("'", "''")}'";
            ClearFields();
            string ccCode = "";

            double cashMargin = 0;
            double stockMargin = 0;
            double marginRatio = 0;
            double topUpRatio = 0;
            double creditLimit = 0;
            double forceSellRatio = 0;
            double maxCreditLimit = 0;
            double minCreditLimit = 0;
            double collateralLimit = 0;
            double shortLimit = 0;

            S21DSet.ClientRow drTALRANIA = Program.DSetTALRANIA.Client.FindByClientID(lastClientID);

            // Without a client row, all parameters stay 0 and the parameter boxes are left
            // untouched.
            if (drTALRANIA != null)
            {
                cashMargin = Program.AppFrmMain.doubletryparse(drTALRANIA.CashMargin);
                stockMargin = Program.AppFrmMain.doubletryparse(drTALRANIA.StockMargin);
                marginRatio = Program.AppFrmMain.doubletryparse(drTALRANIA.MarginRatio);
                topUpRatio = Program.AppFrmMain.doubletryparse(drTALRANIA.TopUpRatio);
                creditLimit = Program.AppFrmMain.doubletryparse(drTALRANIA.CreditLimit);
                forceSellRatio = Program.AppFrmMain.doubletryparse(drTALRANIA.ForceSellRatio);
                maxCreditLimit = Program.AppFrmMain.doubletryparse(drTALRANIA.MaxCreditLimit);
                minCreditLimit = Program.AppFrmMain.doubletryparse(drTALRANIA.MinCreditLimit);
                collateralLimit = Program.AppFrmMain.doubletryparse(drTALRANIA.CollateralLimit);
                shortLimit = Program.AppFrmMain.doubletryparse(drTALRANIA.ShortLimit);
                ccCode = String.IsNullOrEmpty(drTALRANIA.ClientCategory) ? "" : drTALRANIA.ClientCategory;

                txtCreditLimit.Text = creditLimit.ToString("N0");
                txtCollateralLimit.Text = collateralLimit.ToString("N0");
                txtShortLimit.Text = shortLimit.ToString("N0");
                // Margin and ratio values are shown multiplied by 100: a stored 0.25 displays as
                // "25.00 %".
                txtCashMargin.Text = (cashMargin * 100).ToString("N2") + " %";
                txtStockMargin.Text = (stockMargin * 100).ToString("N2") + " %";
                txtMarginRatio.Text = (marginRatio * 100).ToString("N2") + " %";
                txtMinTradeLimit.Text = minCreditLimit.ToString("N0");
                txtMaxTradeLimit.Text = maxCreditLimit.ToString("N0");
                txtTopUpRatio.Text = (topUpRatio * 100).ToString("N2") + " %";
                txtForceSellRatio.Text = (forceSellRatio * 100).ToString("N2") + " %";
                txtClientCategory.Text = ccCode;
            }


            double deposit = 0, ac = 0, buy = 0, sell = 0, buyRT = 0, sellRT = 0, bid = 0, offer = 0, interest = 0, NetAC = 0;
            S21DSet.Client_CashRow drCash = Program.DSetTALRANIA.Client_Cash.FindByClientID(lastClientID);

            if (drCash != null)
            {
                deposit = Program.AppFrmMain.doubletryparse(drCash.Deposit);
                ac = Program.AppFrmMain.doubletryparse(drCash.AC);
                buy = Program.AppFrmMain.doubletryparse(drCash.Buy);
                sell = Program.AppFrmMain.doubletryparse(drCash.Sell);
                buyRT = Program.AppFrmMain.doubletryparse(drCash.BuyRT);
                sellRT = Program.AppFrmMain.doubletryparse(drCash.SellRT);
                bid = Program.AppFrmMain.doubletryparse(drCash.Bid);
                offer = Program.AppFrmMain.doubletryparse(drCash.Offer);
                interest = Program.AppFrmMain.doubletryparse(drCash.Interest);
                // Example: deposit 1,000,000, ac 200,000, buy 500,000 and sell 100,000 give NetAC
                // 800,000.
                NetAC = deposit + ac - buy + sell;

                // Invariant "#,##0" always writes comma separators, and updatedata later parses
                // txtNetAC back into a number.
                txtDeposit.Text = deposit.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtAC.Text = ac.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtBuy.Text = buy.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtSell.Text = sell.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtBid.Text = bid.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtOffer.Text = offer.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtBuyRT.Text = buyRT.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtSellRT.Text = sellRT.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtNetAC.Text = NetAC.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                txtInterest.Text = interest.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
            }

            double LqValue = 0, HaircutVal, OverLimit, TopUp, ForceSell, CurrentRatio;
            try
            {
                // The total row sums the grid columns over the rows the ClientID filter lets
                // through. Any failure here leaves LqValue at 0.
                GridEXRow gridRow = this.grdxClientStock.GridEXObject.GetTotalRow();
                if (gridRow != null)
                {
                    if (gridRow.Cells["LqValue"].Value != null)
                        LqValue = Program.AppFrmMain.doubletryparse(gridRow.Cells["LqValue"].Value.ToString());
                    if (gridRow.Cells["MarketVal"].Value != null)
                        Program.AppFrmMain.doubletryparse(gridRow.Cells["MarketVal"].Value.ToString());
                }
            }
            catch
            {
            }

            // Recalculating Sesuai Excel
            CurrentRatio = Program.AppFrmMain.GetCurrentRatio(cboClientID.Text, 1, 0);

            // Clients with cashMargin 0 get no shortfall. Otherwise, buy 500,000, sell 100,000,
            // deposit 1,000,000 and ac 200,000 give -800,000.
            double CashInsufficient = (cashMargin == 0) ? 0 : (buy - sell - deposit - ac);
            // A client without stock margin (stockMargin 0) gets HaircutVal 999999999999 instead
            // of the grid's LqValue. The haircut term in TopUp and ForceSell then dominates, so
            // both fall to their OverLimit floor.
            HaircutVal = (stockMargin == 0) ? 999999999999d : LqValue;
            // Example: -800,000 + bid 300,000 - creditLimit 0 = -500,000, which the floor below
            // turns into 0.
            OverLimit = CashInsufficient + bid - creditLimit;
            if (OverLimit <= 0) OverLimit = 0;
            // marginRatio is divided by 100 here. With NetAC -1,000,000, HaircutVal 2,000,000 and
            // marginRatio 10: 1,000,000 - 200,000 = 800,000. Above topUpRatio, TopUp is raised to
            // at least OverLimit; at or below it, TopUp equals OverLimit.
            TopUp = (((-NetAC) - HaircutVal * (marginRatio / 100)) - 0);
            if (CurrentRatio > topUpRatio)
            {
                if (TopUp < OverLimit)
                    TopUp = OverLimit;
            }
            else
                TopUp = (OverLimit > 0) ? OverLimit : 0;

            // The same numbers give 800,000 / 0.9 ≈ 888,889. Above forceSellRatio, the result is
            // kept between OverLimit and -NetAC (here 1,000,000). A marginRatio of 100 makes the
            // divisor zero.
            ForceSell = (((-NetAC) - HaircutVal * (marginRatio / 100)) / (1 - (marginRatio / 100)));

            if (CurrentRatio > forceSellRatio)
            {
                if (ForceSell < OverLimit)
                    ForceSell = OverLimit;
                else if (ForceSell > (NetAC * -1))
                    ForceSell = NetAC * -1;
            }
            else
                ForceSell = (OverLimit > 0) ? OverLimit : 0;

            LqValue = 0;

            this.txtCurrentRatio.Text = CurrentRatio.ToString("N2") + " %";
            this.txtOverLimit.Text = OverLimit.ToString("N0");
            this.txtTopUp.Text = TopUp.ToString("N0");
            this.txtForceSell.Text = ForceSell.ToString("N0");
            // Must run after txtNetAC is set, because updatedata reads NetAC from that box.
            updatedata();
        }

        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text typed with no matching item gives index -1, and nothing is requested.
            if (cboClientID.SelectedIndex < 0) return;
            // Subscriptions are swapped only when the client really changes; the refresh and
            // header requests are sent every time.
            if (lastClientID != cboClientID.Text)
            {
                processDeinterestingOnQuote();

                lastClientID = cboClientID.Text;
                GetMarketPrice(lastClientID);
            }

            btnRefresh_Click(sender, e);

            GetPortfolioHeader(lastClientID);

            // Keeps the name combo and the shared index in step with the chosen ID.
            Program.ClientIDSelectedIndex = cboClientName.SelectedIndex = cboClientID.SelectedIndex;
        }

        void processDeinterestingOnQuote()
        {
            // After the loop the list is emptied, so a second call releases nothing.
            foreach (var stock in ListStock)
            {
                Program.IqpInfoComm.DeinterestingOnQuote(stock);
            }
            ListStock.Clear();
        }

        void GetMarketPrice(string _clientID)
        {
            // Uses the same apostrophe escaping as the filters in Recalculate.
            var arrRow = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID='" + _clientID.Replace("'", "''") + "'");
            if (arrRow != null && arrRow.Length > 0)
            {
                foreach (S21DSet.Client_StockRow _csr in arrRow)

                    if (Program.AppFrmMain.doubletryparse(_csr.NetBalance) + Program.AppFrmMain.doubletryparse(_csr.Bid) + Program.AppFrmMain.doubletryparse(_csr.Offer) > 0)
                    {
                        ListStock.Add(_csr.StockID);
                        RequestQuote(_csr.StockID);
                        Program.IqpInfoComm.InterestingOnQuote(_csr.StockID);
                        System.Threading.Thread.Sleep(5);
                    }
            }
        }

        /// <summary>
        /// Builds a subscription frame for one stock with three quote fields and sends it as UTF-8
        /// bytes over the IQP channel.
        /// </summary>
        static void RequestQuote(string StockID)
        {
            IqpProtocolFraming IqpFraming = Program.IqpInfoComm.IQPlusFraming;

            SubscribtionFrameData quoteField = new SubscribtionFrameData();
            quoteField.Clear();
            quoteField.SubscribeStock(StockID);
            quoteField.SubscribeField(EnumQuoteFieldIdCode.LastDone);
            quoteField.SubscribeField(EnumQuoteFieldIdCode.LastDoneBestBidPercentFirstTransaction);
            quoteField.SubscribeField(EnumQuoteFieldIdCode.BestBidPrice);
            Program.AllComm.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(IqpFraming.CreateFrame(quoteField)));

            Program.IqpInfoComm.InterestingOnQuote(StockID);
        }

        /// <summary>
        /// Resets the cash and grid-derived boxes before Recalculate refills them, so a client
        /// without a cash row shows zeros. The parameter boxes are not reset here.
        /// </summary>
        void ClearFields()
        {
            this.txtAC.Text = "0";
            this.txtDeposit.Text = "0";
            this.txtBuy.Text = "0";
            this.txtSell.Text = "0";
            this.txtBid.Text = "0";
            this.txtNetAC.Text = "0";
            this.txtOffer.Text = "0";
            this.txtMarketVal.Text = "0";
            this.txtStockVal.Text = "0";
            this.txtLqValue.Text = "0";
            this.txtHairCutVal.Text = "0";
            this.txtUnrealized.Text = "0";
            this.txtUnrealized.Text = "0";
            this.txtTopUp.Text = "0";
            this.txtForceSell.Text = "0";
            this.txtOverLimit.Text = "0";
        }

        /// <summary>
        /// Sends a remote-trading request for the client's contact header; the fields come back
        /// through a header event.
        /// </summary>
        void GetPortfolioHeader(string ClientID)
        {
            RemoteTradingFraming rt = new RemoteTradingFraming();
            RTClientPortfolioHeaderDataRequest data = new RTClientPortfolioHeaderDataRequest();
            data.ClientId = ClientID;
            Program.AllComm.SendDataRT(rt.CreateFrame(data, 0x00));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Restores the combo text to lastClientID so a partly typed ID is never sent.
            cboClientID.Text = lastClientID;
            Program.AppFrmMain.RequestClientStock(cboClientID.Text, 3);
            RequestLimit();

            // Stays disabled until a position, detail or trade-list-done handler re-enables it.
            btnRefresh.Enabled = false;
        }

        private void grdxClientStock_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            updatedata();
        }

        /// <summary>
        /// Reads the grid's total row. TryParse leaves 0 for values that do not parse. Both LqValue
        /// and HaircutVal are read from the LqValue cell.
        /// </summary>
        private void updatedata()
        {
            double MarketVal = 0, StockVal = 0, Unrealized = 0, LqValue = 0, HaircutVal = 0;
            GridEXRow gridRow = this.grdxClientStock.GridEXObject.GetTotalRow();
            if (gridRow != null)
            {
                try
                {
                    if (gridRow.Cells["MarketVal"].Value != null)
                        double.TryParse(gridRow.Cells["MarketVal"].Value.ToString(), out MarketVal);
                    if (gridRow.Cells["StockVal"].Value != null)
                        double.TryParse(gridRow.Cells["StockVal"].Value.ToString(), out StockVal);
                    if (gridRow.Cells["Unrealized"].Value != null)
                        double.TryParse(gridRow.Cells["Unrealized"].Value.ToString(), out Unrealized);
                    if (gridRow.Cells["LqValue"].Value != null)
                        double.TryParse(gridRow.Cells["LqValue"].Value.ToString(), out LqValue);
                    if (gridRow.Cells["LqValue"].Value != null)
                        double.TryParse(gridRow.Cells["LqValue"].Value.ToString(), out HaircutVal);
                }
                catch
                {
                }
            }
            double NetAC = 0;

            NetAC = Program.AppFrmMain.doubletryparse(txtNetAC.Text);
            txtMarketVal.Text = MarketVal.ToString("N0");
            txtStockVal.Text = StockVal.ToString("N0");
            txtUnrealized.Text = Unrealized.ToString("N0");
            // Example: MarketVal 5,000,000 and NetAC -800,000 give 4,200,000.
            txtEquityVal.Text = (MarketVal + NetAC).ToString("N0");

            // The zero check avoids dividing by zero. Unrealized 250,000 on StockVal 5,000,000
            // shows 5.00.
            if (StockVal != 0)
                txtUnrealizePercent.Text = (Unrealized / StockVal * 100).ToString("N2");
            else
                txtUnrealizePercent.Text = "0.00 %";

            txtLqValue.Text = LqValue.ToString("N0");
            txtHairCutVal.Text = HaircutVal.ToString("N0");
        }

        private void Program_OnLoginPIN(object sender, LoginPINDataEventArgs e)
        {
            ValidatePIN();
        }

        void ValidatePIN()
        {
            // When not logged in, the label covers the form; once the PIN login state is reached,
            // it drops behind the panel.
            if (Program.PINState != Program.ePINState.eStLogin)
            {
                lblLoginBlock.BringToFront();

                if (isValidate)
                    Program.AppFrmMain.MenuLoginClick();
            }
            else
                lblLoginBlock.SendToBack();

            isValidate = false;
        }

        private void lblLoginBlock_Click(object sender, EventArgs e)
        {
            Program.AppFrmMain.MenuLoginClick();
        }

        /// <summary>
        /// Only left clicks on a data cell in the "notasi" column, matched case-insensitively, show
        /// a tooltip; clicks elsewhere hide it.
        /// </summary>
        private void grdxClientStock_MouseDown(object sender, MouseEventArgs e)
        {
            if (grdxClientStock.GridEXObject.RowCount <= 0) return;

            if (e.Button == MouseButtons.Left)
            {
                if (grdxClientStock.GridEXObject.HitTest(e.X, e.Y) != GridArea.Cell) // to fix Null Pointer Exc
                    return;
                GridEXRow row = this.grdxClientStock.GridEXObject.GetRow();
                if (row == null)
                    return;
                if (grdxClientStock.GridEXObject.ColumnFromPoint(e.X, e.Y).Caption.ToLower() != "notasi")
                {
                    ToolTip1.Hide(this);
                    return;
                }
                if (grdxClientStock.GridEXObject.RecordCount == 0) return;
                // Reads the first selected row, not necessarily the row under the cursor.
                row = grdxClientStock.GridEXObject.SelectedItems[0].GetRow();
                if (String.IsNullOrEmpty(row.Cells["Notasi"].Value.ToString()))
                {
                    ToolTip1.Hide(this);
                    return;
                }
                string tipString = (String.IsNullOrEmpty(row.Cells["NotasiDetail"].Value.ToString()) ? "" : (row.Cells["NotasiDetail"].Value.ToString()));
                System.Drawing.Point cursorclientposition = this.PointToClient(Cursor.Position);
                ToolTip1.AutoPopDelay = 4000;
                ToolTip1.InitialDelay = 600;
                ToolTip1.RemoveAll();
                ToolTip1.ShowAlways = false;
                // The tip appears at the cursor after 600 ms and closes after 4 s.
                ToolTip1.Show(tipString, this, cursorclientposition);
            }
        }

        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            RequestLimit();
        }

        private void RequestLimit()
        {
            // Zeroing the box means the previous stock's figure is not shown while the reply is
            // pending; OnTradeLimitLastData fills it for the matching client.
            this.txtTradeLimit.Text = "0";
            Program.AppFrmMain.RequestTradeLimitClient(cboClientID.Text, this.cboStockID.Text, "RG");
        }

        private void grdxClientStock_Resize(object sender, EventArgs e)
        {
        }

        private void Form101_Resize(object sender, EventArgs e)
        {
            // Skipped until Load sets resize.
            if (resize)
                ColoringGridEx.ResizeClientStock(grdxClientStock);
        }
    }
}
