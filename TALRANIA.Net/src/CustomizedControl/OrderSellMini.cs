/*
 * A small sell-order entry panel. The user picks a stock, price and lot, and a click on SELL
 * checks the user's sell right, the stock's suspension, the client and the short-sell or limit
 * rule. It then cuts the lot into one or more parts and sends each part as an order-save request
 * through the shared communication object. Client balance and trading limit arrive asynchronously:
 * requestBalanceLimit asks for them, and the shared data set's reply events write them into the
 * panel, filtered to the current client and stock. A send gate set when a part is sent and
 * reopened by the save-reply event holds back a second send until a reply arrives. The client ID
 * and name combos come from the host and are moved into this panel, with their handlers, only
 * while it is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using System.Globalization;
using TALRANIA.LayoutTools;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.Net.Communication;
using System.Drawing;
using TALRANIA.Net.NonExecutableUpdate;
using Janus.Windows.GridEX.EditControls;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Sell panel. The client combos are supplied from outside and moved into this control while it
    /// is visible.
    /// </summary>
    public class OrderSellMini : UserControl
    {
        #region Global Variable

        /// <summary>
        /// Shares per lot for the current stock, read from the data set each time a stock is
        /// chosen. Volume, amount and balance-in-lots all multiply or divide by it, so those
        /// figures are only meaningful once a stock has been picked.
        /// </summary>
        private double lotSize;
        /// <summary>
        /// Host-owned client combos, assigned through the public properties below. They are null
        /// until the host sets them, and the combo event handlers return early in that case.
        /// </summary>
        private ComboBox cboClientIDS;
        private ComboBox cboClientNameS;
        /// <summary>
        /// Which of price or lot holds focus. Each Enter sets its own flag and clears the other,
        /// and each Leave clears its own, so at most one is true. The arrow and Return key handlers
        /// read them to choose between changing a value and moving focus.
        /// </summary>
        private bool _lotFocus;
        private bool _priceFocus;
        public bool flagQuote;

        #endregion

        #region Global Control

        /// <summary>
        /// Only swaps the reference. The combo is moved into this panel and wired up on the next
        /// VisibleChanged that finds the panel visible, not here.
        /// </summary>
        public ComboBox cboclientIDS
        {
            get { return cboClientIDS; }
            set { cboClientIDS = value; }
        }

        /// <summary>
        /// Same as cboclientIDS: assigning it does not place or wire the combo until the panel next
        /// becomes visible.
        /// </summary>
        public ComboBox cboclientNameS
        {
            get { return cboClientNameS; }
            set { cboClientNameS = value; }
        }

        /// <summary>
        /// Turns on or off every control that can enter or send an order.
        /// </summary>
        public void EnablePin(bool status)
        {
            // The stock box and the client combos are not touched, so a stock and client can still
            // be chosen while entry is off.
            txtLotS.Enabled = status;
            txtPriceS.Enabled = status;
            btnAddOrderRGSell.Enabled = status;
            btnAllStock.Enabled = status;
            gbExpired.Enabled = status;
        }

        #endregion

        /// <summary>
        /// The panel only stores and returns this through txtPinInput. Nothing shown here reads it.
        /// </summary>
        private string strPinNumber = "";
        /// <summary>
        /// Send gate. True means a new order may go out. The send loop sets it false for each part,
        /// and both the save-reply handler and Load set it back to true.
        /// </summary>
        private bool _boolsavesellData = true;
        /// <summary>
        /// Cached by requestBalanceLimit from the client row. The send path uses it to pick the
        /// limit check or the balance check. When the client table has no row for the current ID it
        /// keeps the previous client's category.
        /// </summary>
        private string ClientCategory = "";
        /// <summary>
        /// One framer per panel. It turns each order request into the frame handed to the
        /// communication object.
        /// </summary>
        TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming _RTframing = new TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming();

        public OrderSellMini()
        {
            InitializeComponent();
        }

        public string txtPinInput
        {
            get{return strPinNumber;}
            set{strPinNumber = value;}
        }

        public event EventHandler<EventArgs> OnSellSendClick;
        public event EventHandler<EventArgs> OnStockIDChange;

        private void OrderSellMini_Load(object sender, EventArgs e)
        {
            OrderSellLoad();
            // Opens the send gate for a freshly loaded panel, after the load steps above have run.
            _boolsavesellData = true;
        }

        #region stock id

        public string StockId
        {
            get
            {
                return txtStockIDS.Value;
            }
            set
            {
                // An unchanged value returns early, so the stock box is assigned only when the
                // code really differs.
                if (txtStockIDS.Value == value)
                    return;
                txtStockIDS.Value = value;
            }
        }

        public string Price
        {
            get
            {
                return txtPriceS.Text;
            }
            set
            {
                // With no stock chosen, any price set from outside becomes "0".
                if (txtStockIDS.Value == "")
                {
                    txtPriceS.Text = "0";
                    return;
                }
                // Assigning Text runs the price TextChanged handler, which recomputes the amount
                // and turns empty or negative text into "0".
                txtPriceS.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Dispose does not detach these handlers. This method must be called, or the shared data
        /// set keeps holding and calling this panel.
        /// </summary>
        public void DestroyEvents()
        {
            Program.DSetTALRANIA.OnOrderSaveData -= DSetTALRANIA_OnOrderSaveData;
            Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
            Program.DSetTALRANIA.OnTradeLimitSellLastData -= DSetTALRANIA_OnTradeLimitSellLastData;
        }

        #region function

        /// <summary>
        /// Subscribes to the shared data-set events, restores the last stock from the common
        /// clipboard and asks for balance for the preselected client. Skipped in the designer.
        /// </summary>
        private void OrderSellLoad()
        {
            if (DesignMode)
                return;

            try
            {
                // Each board list gets its one entry here. The ID and name combos keep the same
                // selected index through their SelectedIndexChanged handlers.
                cboBoardIDS.Items.Add("RG");
                cboBoardNameS.Items.Add("Regular");

                // These stay attached to the shared data set until DestroyEvents runs. The balance
                // and limit handlers compare each reply's client, and the balance handler also its
                // stock, with what this panel shows.
                Program.DSetTALRANIA.OnOrderSaveData += DSetTALRANIA_OnOrderSaveData;
                Program.DSetTALRANIA.OnStockBalanceData += DSetTALRANIA_OnStockBalanceData;
                Program.DSetTALRANIA.OnTradeLimitSellLastData += DSetTALRANIA_OnTradeLimitSellLastData;
            }
            catch (Exception ex) { }

            // The stock last chosen in any panel is read back from the shared clipboard, where
            // txtStockIDS_OnSelectedIndexChanged stores it.
            txtStockIDS.Value = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.LAST_STOCKID);

            // Resets the shared Price clipboard entry, so readers of it see 0 after this panel
            // loads.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Price, "0");

            // Called directly with a dummy sender. The handler ignores its arguments.
            cboClientIDS_SelectedIndexChanged(new object(), new EventArgs());

            // Puts the caret in the stock box so typing starts with the stock code.
            txtStockIDS.Select();
        }

        /// <summary>
        /// The client's Nationality fills the investor-type box that is sent as InvestorType. The
        /// trading limit is shown and requested only for category BYORDER2.
        /// </summary>
        private void requestBalanceLimit()
        {
            // The balance request is sent first, for the raw client ID text, the stock code and
            // the board. Its reply comes back later through OnStockBalanceData.
            Program.RTradeComm.RequestStockBalance(cboClientIDS.Text, txtStockIDS.Value, cboBoardIDS.Text);
            // If the client table has no row for this ID, investor type, category and the limit
            // box's visibility all stay as they were.
            S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDS.Text);
            if (clientRow != null)
            {
                cboTradingAccountS.Text = clientRow.Nationality;
                ClientCategory = clientRow.ClientCategory;

                if (ClientCategory == "BYORDER2")
                {
                    txtTradingLimit.Visible = true;
                    lbl_TradingLimit.Visible = true;
                    // The reply arrives through OnTradeLimitSellLastData, which writes it into
                    // txtTradingLimit only if the client still matches.
                    Program.RTradeComm.RequestTradeLimitSellClient(cboClientIDS.Text);
                }
                else 
                {
                    txtTradingLimit.Visible = false;
                    lbl_TradingLimit.Visible = false;
                }
            }
        }
        #endregion

        #region Event

        private void DSetTALRANIA_OnTradeLimitSellLastData(object sender, TradeLimitDataEventArgs e)
        {
            if (e == null)
                return;

            // Replies for other clients are ignored. IDs are compared trimmed and upper-cased.
            if (e.ClientID.ToUpper().Trim() != cboClientIDS.Text.Trim().ToUpper())
                return;

            // N0 rounds to whole units with the current culture's grouping, so 12345678.9 shows as
            // 12,345,679 under an English culture. The send path later parses this text for the
            // limit check.
            txtTradingLimit.Text = e.TradeLimit.ToString("N0");
        }

        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            if (e == null)
                return;

            if (e.ClientID.ToUpper().Trim() != cboClientIDS.Text.Trim().ToUpper())
                return;

            // Balance replies for another stock are ignored as well, so the boxes always match the
            // current client and stock.
            if (e.StockID.ToUpper().Trim() != txtStockIDS.Value.Trim().ToUpper())
                return;

            double balance = Program.AppFrmMain.doubletryparse(e.Balance);

            // The share figure goes to a hidden box. The short-sell check compares volume with it,
            // and each request sends it as StockBalance.
            txtStockBalanceShareS.Text = balance.ToString("N0");
            // Whole lots only: 1,250 shares with lot size 100 shows 12.
            txtStockBalanceLotS.Text = (Math.Floor(balance / lotSize)).ToString("N0");
        }

        /// <summary>
        /// Fires on any save reply, not only ones for this panel. It clears the entry fields and
        /// allows the next order.
        /// </summary>
        private void DSetTALRANIA_OnOrderSaveData(object sender, RTOrderSaveEventArgs e)
        {
            txtStockIDS.Focus();
            // Entry and derived boxes are zeroed, so after any save reply the panel starts the
            // next order from an empty price and lot.
            txtPriceS.Text = "0";
            txtLotS.Text = "0";
            txtAmountS.Text = "0";
            txtVolumeS.Text = "0";

            _boolsavesellData = true;
        }

        /// <summary>
        /// Codes containing "-R" go to board TN with session expiry, and all others to RG with day
        /// expiry.
        /// </summary>
        private void txtStockIDS_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtStockIDS.Value.Contains("-R"))
            {
                cboBoardIDS.Text = "TN";
                // Picking the option also moves the expiry group's radio selection, which
                // GetOrderExpire reads when the order is sent.
                optSessionS.Checked = true;
            }
            else
            {
                cboBoardIDS.Text = "RG";
                optDayOrderS.Checked = true;
            }

            // The lot size must be set before the balance request below, because the reply handler
            // divides by it.
            lotSize = Program.DSetTALRANIA.GetLotSize(txtStockIDS.Value);

            // Stored so the next load of the panel starts on this stock.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.LAST_STOCKID, txtStockIDS.Value);

            // Asks for balance and, for BYORDER2 clients, the limit for the new stock. The sender
            // and arguments are passed on without being used.
            cboClientIDS_SelectedIndexChanged(sender, e);

            if (OnStockIDChange != null)
                OnStockIDChange(this, new EventArgs());

            // Price and lot are cleared after listeners run, so a new stock never keeps the old
            // entry.
            txtPriceS.Text = "0";
            txtLotS.Text = "0";
        }

        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            // A user row with OrderEntrySell "0" blocks selling. When the logged-in user has no
            // row, this check is skipped.
            var userRow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            if (userRow != null)
            {
                if (userRow.OrderEntrySell == "0")
                {
                    MessageBox.Show("Access Denied! Suspend Sell");
                    return;
                }
            }

            // Asks again for balance and limit. The checks below read the boxes as they are now,
            // and the fresh values land only when the reply events fire.
            cboClientIDS_SelectedIndexChanged(sender, e);

            // The gate is checked after the balance request above, so even a blocked click sends a
            // fresh request.
            if (_boolsavesellData == false)
            {
                show_warming_message_box("Order Pending, Please Wait");
                return;
            }

            // "\r" breaks the confirmation into lines. The dialog's default button is No
            // (Button2), so pressing Return on it does not send.
            var conf = "STOCKID : " + txtStockIDS.Value + "\rPRICE   : " + txtPriceS.Text + "\rLOT     : " + txtLotS.Text;

            if (MessageBox.Show(conf, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                return;

            // Stays "0" unless the short branch copies the user's AsController value into it. The
            // later short check reads it.
            string strController = "0";
            // True when the board or stock is empty, lot or price is zero, or no stock is selected
            // in the list. Convert.ToInt32 throws on text that is not a whole number.
            Boolean valid = (string.IsNullOrEmpty(cboBoardIDS.Text))
                || (string.IsNullOrEmpty(txtStockIDS.Value))
                || (Convert.ToInt32(txtLotS.Value, CultureInfo.InvariantCulture) == 0)
                || (Convert.ToInt32(txtPriceS.Value, CultureInfo.InvariantCulture) == 0)
                || (txtStockIDS.SelectedIndex < 0)
                || (txtStockIDS.SelectedIndex < 0);
            if (valid)
            {
                show_warming_message_box("Entry Not Valid!!!");
                return;
            }

            // The stock row also supplies Liquidity and Lot for every request sent below.
            TALRANIA.Net.Data.S21DSet.StockRow r1;
            r1 = Program.DSetTALRANIA.Stock.FindByStockID(txtStockIDS.Value);

            if (r1 != null)
            {
                // A stock missing from the stock table is refused, so r1 is non-null from here on.
                if (Program.AppFrmMain.CekSuspendStock(r1.SuspendSell) == true)
                {
                    show_warming_message_box("Stock Already Suspend!!!");
                    return;
                }
            }
            else
            {
                show_warming_message_box("Stock Not Valid!!!");
                return;
            }

            // With nothing selected in the client combo, SelectedValue is null and the order is
            // refused.
            if (cboClientIDS.SelectedValue == null)
            {
                show_warming_message_box("Client Not Valid!!!");
                return;
            }

            string p_basket;
            if (chkBasket.Checked)
            {
                p_basket = "1";
            }
            else
            {
                p_basket = "0";
            }

            string p_order_expiration = "";
            string p_expire = "";

            // Status letter: "B" for basket, "b" for basket with a send time, "o" otherwise. The
            // short branch below may replace it, and every request sends it as OrderStatus.
            if (chkBasket.Checked == true)
            {
                lblOrderStatusS.Text = "B";
                if (chkSendingTime.Checked == true)
                {
                    lblOrderStatusS.Text = "b";
                }
            }
            else
            {
                lblOrderStatusS.Text = "o";
            }

            // start : compute order_expiration & expire
            p_order_expiration = Program.AppFrmMain.GetOrderExpire(optDayOrderS, optSessionS, optGoodTillCancelS, false, cboBoardIDS.Text, txtStockIDS.Value);

            // The expire time is derived from the expiration code just computed, so these two
            // calls must keep this order.
            p_expire = Program.AppFrmMain.GetExpireTime(p_order_expiration, "");

            // Only the exact text "0" is refused here. Any other count is parsed further down,
            // where it sizes the part array.
            if (txtSplitTime.Text == "0")
            {
                show_warming_message_box("Split time salah!");
                return;
            }
            #region BYORDER
            // Clients in category BYORDER2 are checked on amount against the trading limit. All
            // others are checked on share volume against the share balance.
            if (ClientCategory == "BYORDER2")
            {
                // The amount is lot * price * lot size as kept by the text handlers, for example
                // 625,000. Any amount above the displayed limit refuses the order.
                if (Convert.ToDouble(txtAmountS.Text) > Convert.ToDouble(txtTradingLimit.Text))
                {
                    show_warming_message_box("Short Sell, Order Canceled!");
                    return;
                }
            }
            #endregion
            else
            {
                // When selling more than the balance, a user with AsController "1" may confirm and
                // go on with Short "N". Any other user is refused with status "R".
                if (Convert.ToDouble(txtVolumeS.Text, CultureInfo.InvariantCulture) > Convert.ToDouble(txtStockBalanceShareS.Text, CultureInfo.InvariantCulture))
                {
                    strController = userRow.AsController;

                    if (strController == "1")
                    {
                        if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                            return;

                        lblShort.Text = "N";
                    }
                    else
                        lblShort.Text = "Y";
                }
                else
                {
                    lblShort.Text = "N";
                }

                if (lblShort.Text == "Y")
                {
                    if (strController == "1")
                    {
                        if (chkBasket.Checked == true)
                        {
                            lblOrderStatusS.Text = "B";
                            if (chkSendingTime.Checked == true)
                            {
                                lblOrderStatusS.Text = "b";
                            }
                        }
                        else
                        {
                            lblOrderStatusS.Text = "o";
                        }
                    }
                    else
                    {
                        // The refused status "R" stays in the hidden status box until the next
                        // send recomputes it.
                        lblOrderStatusS.Text = "R";
                        show_warming_message_box("Short Sell, Order Canceled!");
                        return;
                    }
                }
            }

            // Index of the next part actually sent, starting at 0. It advances only for parts with
            // a positive lot.
            int iii = 0;
            String liquidity = r1.Liquidity;
            // With a count of 1 the array holds a single part, which the MaxLotPerOrder branch
            // below may replace with full-size chunks.
            int splitTime = Convert.ToInt32(txtSplitTime.Text, CultureInfo.InvariantCulture);
            double[] splitlot = new double[splitTime];
            // Lots not yet given to a part. Each split loop below subtracts from it.
            double sisa = Convert.ToDouble(txtLotS.Value, CultureInfo.InvariantCulture);

            // Single quotes are doubled so a client ID that contains a quote stays inside the
            // DataTable filter literal.
            S21DSet.Client_CashRow[] v_Rows_ClientCash = (S21DSet.Client_CashRow[])Program.DSetTALRANIA.Client_Cash.Select("ClientID = "
            + "'" + cboClientIDS.Text.Replace("'", "''") + "'");
            S21DSet.ClientRow[] v_Rows_Client = (S21DSet.ClientRow[])Program.DSetTALRANIA.Client.Select("ClientID = "
                                   + "'" + cboClientIDS.Text.Replace("'", "''") + "'");
            string compID = "123456789054321";
            // compID keeps its default only when the client table has no row for this ID.
            if (v_Rows_Client != null && v_Rows_Client.Length > 0)
            {
                compID = v_Rows_Client[0].ComplianceID;
            }
            // All of the client's stock rows feed the collateral loop. A client with none gives
            // stock collateral 0.
            S21DSet.Client_StockRow[] v_Rows_ClientStock = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = "
            + "'" + cboClientIDS.Text.Replace("'", "''") + "'");

            // Both margins come from the first matching client row. A zero cash margin zeroes the
            // cash excess, and a zero stock margin replaces the stock collateral.
            double v_cashmargin = Convert.ToDouble(v_Rows_Client[0].CashMargin, CultureInfo.InvariantCulture);
            double v_stockmargin = Convert.ToDouble(v_Rows_Client[0].StockMargin, CultureInfo.InvariantCulture);

            double v_Buy = 0;
            double v_Sell = 0;
            double v_Deposit = 0;
            double v_Stock_AC = 0;
            // With no cash row every cash figure stays 0, so both cash collateral and cash excess
            // are 0.
            if (v_Rows_ClientCash.Length > 0)
            {
                v_Buy = string.IsNullOrEmpty(v_Rows_ClientCash[0].Buy) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Buy, CultureInfo.InvariantCulture);
                v_Sell = string.IsNullOrEmpty(v_Rows_ClientCash[0].Sell) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Sell, CultureInfo.InvariantCulture);
                v_Deposit = string.IsNullOrEmpty(v_Rows_ClientCash[0].Deposit) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Deposit, CultureInfo.InvariantCulture);
                v_Stock_AC = string.IsNullOrEmpty(v_Rows_ClientCash[0].AC) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].AC, CultureInfo.InvariantCulture);
            }
            // Cash collateral is Deposit + AC - Buy + Sell. With deposit 1,000,000, AC 0, buy
            // 1,500,000 and sell 200,000 it is -300,000.
            double v_CashCollateral = v_Deposit + v_Stock_AC - v_Buy + v_Sell;
            // Cash excess is the same amount with the sign reversed, here 300,000. It counts only
            // when the client's cash margin is non-zero.
            double v_CashExcess = v_cashmargin == 0 ? 0 : (v_Buy - v_Sell - v_Deposit - v_Stock_AC);

            double v_BalanceStock = 0;
            double v_BalanceStockAvg = 0;
            double v_BuyStock = 0;
            double v_SellStock = 0;
            double v_MarketPrice = 0;
            double v_StockCollateral_Liquidity = 0;
            double v_StockCollateral = 0;
            double valueStock;
            double valueExcess;

            // Stock collateral is the sum over all holdings of (balance + buy - sell) * market
            // price * liquidity. Empty fields count as 0.
            for (int i = 0; i < v_Rows_ClientStock.Length; i++)
            {
                v_BalanceStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Balance) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Balance, CultureInfo.InvariantCulture);
                v_BuyStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Buy) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Buy, CultureInfo.InvariantCulture);
                v_SellStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Sell) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Sell, CultureInfo.InvariantCulture);
                v_MarketPrice = string.IsNullOrEmpty(v_Rows_ClientStock[i].MarketPrice) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].MarketPrice, CultureInfo.InvariantCulture);
                v_StockCollateral_Liquidity = string.IsNullOrEmpty(v_Rows_ClientStock[i].Liquidity) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Liquidity, CultureInfo.InvariantCulture);
                v_StockCollateral += (v_BalanceStock + v_BuyStock - v_SellStock) * v_MarketPrice * v_StockCollateral_Liquidity;
            }


            // A zero stock margin replaces the collateral with a fixed large value, which keeps
            // the ratio below from depending on holdings.
            valueStock = v_stockmargin == 0 ? 999999999999 : v_StockCollateral;
            valueExcess = 0;
            // The ratio is sent as CurrentRatio. It is 0 when the excess is not positive. With no
            // stock collateral it is 99.9999 when cash collateral is negative. Otherwise it is
            // collateral / excess * 100, so 6,000,000 against 300,000 gives 2000.
            if (valueStock == 0)
            {
                // A zero stock margin makes valueStock 999999999999, never 0. So this branch is
                // reached only with a non-zero margin and holdings summing to exactly 0.
                valueExcess = v_CashCollateral >= 0 ? 0 : 99.9999;
            }
            else
            {
                // With a positive valueStock the test reduces to whether the excess is at most 0.
                // For example, a zero cash margin makes the excess 0, so the ratio is 0.
                valueExcess = v_CashExcess / valueStock <= 0 ? 0 : (valueStock / v_CashExcess) * 100;
            }
            // Normal split: every part but the last is the rounded average and the last takes the
            // remainder. Math.Round rounds halves to even, so 10 lots in 4 parts is 2.5, which
            // becomes 2, giving 2, 2, 2, 4. Parts left at 0 are skipped when sending.
            if (optSplitNormal.Checked == true)
            {
                // start : fetch data splitted
                #region spliting
                for (int i = 0; i < splitTime; i++)
                {
                    if (i == splitTime - 1)
                    {
                        splitlot[i] = sisa;
                    }
                    else
                    {
                        splitlot[i] = Math.Round(Convert.ToDouble(txtLotS.Value, CultureInfo.InvariantCulture) / splitTime, 0);
                    }
                    // A count larger than the lot still stops early. For 3 lots in 5 parts, 0.6
                    // rounds to 1, so the parts are 1, 1, 1, and the loop breaks with the last two
                    // left at 0. For 2 lots in 5, 0.4 rounds to 0, giving 0, 0, 0, 0, 2.
                    sisa = sisa - splitlot[i];
                    // A part is trimmed so the running remainder never goes below zero, and the
                    // loop stops once nothing is left.
                    if (sisa < 0)
                    {
                        splitlot[i] = splitlot[i] + (sisa);
                        sisa = 0;
                    }
                    if (sisa <= 0)
                    {
                        break;
                    }
                }
                #endregion
            }
            // The split loop above has used up sisa, so it is reloaded with the full lot count
            // before the chunking and random branches read it.
            sisa = Program.AppFrmMain.doubletryparse(txtLotS.Text);
            // With a single part, an order over MaxLotPerOrder is cut into full chunks plus a
            // remainder, replacing the split above. If MaxLotPerOrder were 500, then 1,200 lots
            // gives 3 parts: 500, 500, 200.
            if (splitTime == 1 && sisa > Program.MaxLotPerOrder)
            {
                double countersplit = sisa / Program.MaxLotPerOrder;
                splitTime = (int)Math.Floor(countersplit);
                // Rounds the quotient up. With the same 500, 1,200 / 500 = 2.4 gives 2 and then 3,
                // while exactly 1,000 gives 2 with no extra part.
                if (countersplit > splitTime) splitTime++;
                splitlot = new double[splitTime];
                for (int i = 0; i < splitlot.Length; i++)
                {
                    if (i == splitlot.Length - 1)
                    {
                        splitlot[i] = sisa;
                    }
                    else
                    {
                        splitlot[i] = Program.MaxLotPerOrder;
                    }
                    // Every chunk but the last gets the full maximum. The last takes what is left,
                    // 200 in the example above.
                    sisa = sisa - Program.MaxLotPerOrder;
                }
            }
            // Random split draws each part except the last from [from, to); Random.Next never
            // returns the upper bound unless from equals to. Next throws when from is greater than
            // to.
            if (optSplitRandom.Checked == true)
            {
                #region randomize
                // Seeded with 0, so the same From and To values produce the same part sizes on
                // every click.
                Random ranNumber = new Random(0);
                // Both bounds are parsed as whole numbers from the range boxes, which
                // optSplitRandom_Click fills with 1 and the full lot.
                int from = Convert.ToInt32(txtFrom.Text, CultureInfo.InvariantCulture);
                int to = Convert.ToInt32(txtTo.Text, CultureInfo.InvariantCulture);

                for (int i = 0; i < splitTime; i++)
                {
                    if (i == splitTime - 1)
                    {
                        splitlot[i] = sisa;
                    }
                    else
                    {
                        // When from equals to, Next returns that value. So From 3 and To 3 on 10
                        // lots in 4 parts gives 3, 3, 3 and a last part of 1, after both bounds
                        // have shrunk to the remaining 1.
                        splitlot[i] = ranNumber.Next(from, to);
                    }
                    sisa = sisa - splitlot[i];
                    if (sisa < 0)
                    {
                        splitlot[i] = splitlot[i] + (sisa);
                        sisa = 0;
                    }
                    // From and To shrink to the remainder, so later draws stay within what is left
                    // to sell.
                    if (sisa < to)
                        to = Convert.ToInt32(sisa, CultureInfo.InvariantCulture);
                    if (sisa < from)
                        from = Convert.ToInt32(sisa, CultureInfo.InvariantCulture);
                    if (sisa <= 0)
                    {
                        break;
                    }
                }
                #endregion
            }

            // Parts of 0 lots, left by an early break, are not sent and advance neither iii nor
            // the shared client order id.
            for (int i = 0; i < splitlot.Length; i++)
            {
                if (splitlot[i] > 0)
                {
                    // All parts share stock, board, price, expiry and client. The lot, the client
                    // order id, the split index and the entry time can differ between them.
                    RTOrderSaveDataRequest req22 = new RTOrderSaveDataRequest();
                    req22.OrderId = "0";
                    // Post-increment gives each sent part its own client order id and advances the
                    // shared counter once per part.
                    req22.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
                    req22.MarketOrderId = "0";
                    // OrderDate is today's date as MM/dd/yy in the invariant culture, whatever the
                    // user's regional settings.
                    req22.OrderDate = DateTime.Now.Date.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                    req22.MarketId = "BEJ";
                    req22.BoardId = cboBoardIDS.Text;
                    req22.BrokerId = "";
                    req22.BuySell = "S";
                    req22.OrderType = "LO";
                    req22.OrderExpire = p_order_expiration;
                    req22.ExpireTime = p_expire;
                    req22.StockId = txtStockIDS.Value;
                    // Codes containing "-W", in any case, go out with stock type "WR". All others
                    // go out with "RG".
                    req22.StockType = (txtStockIDS.Value.ToUpper().Contains("-W") ? "WR" : "RG");
                    req22.StockOptionId = "";
                    req22.Scriptless = "1";
                    // LotInShare comes from the stock row, not from the panel's lotSize field.
                    req22.LotInShare = r1.Lot;
                    req22.Advertisement = "0";
                    req22.ClientId = cboClientIDS.Text;
                    req22.InvestorType = cboTradingAccountS.Text;
                    req22.CurrencyId = "IDR";
                    req22.CounterpartUserId = "";
                    req22.CounterpartInvestorType = cboTradingAccountS.Text;
                    // Price and lot are sent as whole numbers with invariant grouping, so 1250
                    // becomes "1,250".
                    req22.OrderPrice = (Convert.ToInt32(txtPriceS.Value, CultureInfo.InvariantCulture)).ToString("#,##0", CultureInfo.InvariantCulture);
                    req22.OrderLot = (Convert.ToInt32(splitlot[i], CultureInfo.InvariantCulture)).ToString("#,##0", CultureInfo.InvariantCulture);
                    req22.BasketOrder = p_basket;
                    req22.BasketSendTime = (chkSendingTime.Checked ? dtpTime.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : "00:00:00");
                    req22.OrderStatus = lblOrderStatusS.Text;
                    req22.TradeLimit = "0";
                    // Sent as the balance box text, with the grouping the balance handler gave it.
                    req22.StockBalance = txtStockBalanceShareS.Text;
                    req22.OverLimit = "0";
                    req22.Short = lblShort.Text == "Y" ? "1" : "0";
                    // Office, sales, dealer and controller IDs all come from the first client row
                    // found for the ID.
                    req22.ClientOfficeId = v_Rows_Client[0].OfficeID;
                    req22.SalesId = v_Rows_Client[0].SalesPersonID;
                    req22.DealerId = v_Rows_Client[0].DealerID;
                    req22.ControllerId = v_Rows_Client[0].ControllerID;
                    req22.DoneVolume = "0";
                    req22.EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    req22.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
                    req22.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
                    req22.SaveStatus = "O";
                    req22.UserId = Program.DSetTALRANIA.LoginData.UserId;
                    req22.NewClientId = cboClientIDS.Text;
                    req22.NewInvestorType = cboTradingAccountS.Text;
                    req22.NewTradeLimit = "0";
                    req22.NewOverLimit = "0";
                    req22.Liquidity = liquidity;
                    req22.CurrentRatio = valueExcess.ToString(CultureInfo.InvariantCulture);
                    // Counter carries the split count as typed, so chunks made by MaxLotPerOrder
                    // still send "1". TotalCounterSplit is the 0-based index among parts actually
                    // sent.
                    req22.Counter = txtSplitTime.Text;
                    req22.TotalCounterSplit = Convert.ToString(iii++, CultureInfo.InvariantCulture);
                    // The full typed lot, not this part's share of it.
                    req22.OldLot = txtLotS.Value.ToString();
                    req22.PrevOrderId = "0";
                    req22.ComplianceID = compID;
                    req22.HandleInst = "2";
                    req22.OrderIdInduk = "0";
                    req22.Persentase = "0";
                    // Blocks further clicks until a save reply arrives through OnOrderSaveData,
                    // which sets the flag back to true.
                    _boolsavesellData = false;
                    // The frame is sent first and the local order list records the request
                    // afterwards.
                    Program.AllComm.SendDataRT(_RTframing.CreateFrame(req22, 0));
                    Program.DSetTALRANIA.AddDataOrder(req22);
                }
            }

            // Raised once after the loop. It is reached even when every part was 0 and nothing was
            // sent.
            OnSellSendClick(this, new EventArgs());
        }

        private void chkBasket_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the basket also unchecks the send time, whose own handler then hides and
            // resets the time picker.
            chkSendingTime.Visible = chkBasket.Checked;
            if (!chkBasket.Checked)
                chkSendingTime.Checked = false;
        }
      
        private void chkSendingTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpTime.Visible = chkSendingTime.Checked;
            // The send path ignores the picker whenever the send time is unchecked, sending
            // "00:00:00" instead.
            if (!chkSendingTime.Checked)
                dtpTime.Text = "00:00:00";
        }

        private void optSplitNormal_Click(object sender, EventArgs e)
        {
            // A normal split ignores the range, so it is reset to 1 to 1 and locked.
            txtFrom.Text = "1";
            txtTo.Text = "1";
            txtFrom.Enabled = false;
            txtTo.Enabled = false;
        }

        private void optSplitRandom_Click(object sender, EventArgs e)
        {
            txtFrom.Enabled = true;
            txtTo.Enabled = true;
            txtFrom.Text = "1";
            // To starts at the full lot, so random parts are drawn from 1 up to, but not
            // including, the lot.
            txtTo.Text = Convert.ToDouble(txtLotS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// All warnings share one title, icon and right-aligned layout, with OK as the only button.
        /// </summary>
        static void show_warming_message_box(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        #endregion

        #region Customized Control

        /// <summary>
        /// Does nothing in the designer, before a combo is supplied, or with no client selected.
        /// </summary>
        private void cboClientIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (cboClientIDS == null)
                return;

            if (cboClientIDS.SelectedIndex < 0)
                return;

            requestBalanceLimit();
        }

        private void cboBoardIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the board ID and name combos on the same index. The name combo is hidden, so
            // the ID combo is the one the user sees.
            cboBoardNameS.SelectedIndex = cboBoardIDS.SelectedIndex;
        }

        private void cboBoardNameS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboBoardIDS.SelectedIndex = cboBoardNameS.SelectedIndex;
        }

        public void cboStockID_Enter()
        {
            // Selects all the text first, so typing replaces the current stock code.
            txtStockIDS.Select(0, txtStockIDS.Text.Length);
            txtStockIDS.Focus();
        }

        private void txtPriceS_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter again when a box selects itself before its focus has settled.
            if (!Program.OnMono) txtPriceS.Select();
            _priceFocus = true;
            _lotFocus = false;
        }

        private void txtPriceS_TextChanged(object sender, EventArgs e)
        {
            // Setting Text raises this handler again, which then sees "0". A negative price is
            // also reset to "0".
            if (string.IsNullOrEmpty(txtPriceS.Text))
                txtPriceS.Text = "0";
            double price = 0;
            double lot = 0;
            Double.TryParse(txtPriceS.Value.ToString(), out price);
            // Resetting Text runs this handler again, and that second pass sees "0".
            if (price < 0) txtPriceS.Text = "0";
            Double.TryParse(txtLotS.Value.ToString(), out lot);
            // Amount = lot * price * lot size: 5 lots at 1,250 with lot size 100 gives 625,000.
            txtAmountS.Text = (lot * price * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        private void txtLotS_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLotS.Text))
                txtLotS.Text = "0";
            double lot = 0;
            double price = 0;

            Double.TryParse(txtLotS.Value.ToString(), out lot);
            if (lot < 0) txtLotS.Text = "0";
            Double.TryParse(txtPriceS.Value.ToString(), out price);


            // Volume is in shares, 5 lots with lot size 100 being 500. The short check compares it
            // with the share balance.
            txtVolumeS.Text = (lot * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
            txtAmountS.Text = (lot * price * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        private void cboClientNameS_DropDown(object sender, EventArgs e)
        {
            if (cboClientNameS == null)
                return;

            // Collapsed to 25 pixels beside the ID combo. It widens and comes to the front only
            // while its list is open.
            cboClientNameS.Width = 300;
            // Only while its list is open does the name combo widen over the ID combo.
            cboClientNameS.BringToFront();

        }

        private void cboClientNameS_DropDownClosed(object sender, EventArgs e)
        {
            if (cboClientNameS == null)
                return;
            // Back to its collapsed width and behind the ID combo.
            cboClientNameS.Width = 25;
            cboClientNameS.SendToBack();
        }

        private void btnAddOrderRGSell_Leave(object sender, EventArgs e)
        {
            btnAddOrderRGSell.BackColor = DefaultBackColor;
        }

        private void btnAddOrderRGSell_Enter(object sender, EventArgs e)
        {
            // The SELL button turns blue-violet while it has focus, and Leave restores the
            // default.
            btnAddOrderRGSell.BackColor = Color.BlueViolet;
        }

        private void cboClientNameS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClientNameS == null)
                return;

            // Picking a name selects the same index in the ID combo, which requests balance while
            // that combo is wired. Both combos must therefore list clients in the same order.
            cboClientIDS.SelectedIndex = cboClientNameS.SelectedIndex;
        }

        /// <summary>
        /// Adding a combo to Controls takes it out of any other parent. Handlers are attached and
        /// detached together with it, so only the visible panel reacts to it.
        /// </summary>
        private void OrderSellMini_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (cboClientIDS != null)
            {
                if (Visible)
                {
                    // Fixed positions put the ID combo in the client row, and the name combo sits
                    // at its right end, collapsed to 25 pixels.
                    cboClientIDS.Left = 70;
                    cboClientIDS.Top = 3;
                    cboClientIDS.Width = 180;
                    Controls.Add(cboClientIDS);
                    cboClientIDS.BringToFront();
                    cboClientIDS.SelectedIndexChanged += cboClientIDS_SelectedIndexChanged;
                }
                else
                {
                    cboClientIDS.SelectedIndexChanged -= cboClientIDS_SelectedIndexChanged;
                    Controls.Remove(cboClientIDS);
                }
            }
            if (cboClientNameS != null)
            {
                if (Visible)
                {
                    cboClientNameS.Left = 176;
                    cboClientNameS.Top = 3;
                    cboClientNameS.Width = 25;
                    Controls.Add(cboClientNameS);
                    cboClientNameS.BringToFront();
                    cboClientNameS.SelectedIndexChanged += cboClientNameS_SelectedIndexChanged;
                    cboClientNameS.DropDownClosed += cboClientNameS_DropDownClosed;
                    cboClientNameS.DropDown += cboClientNameS_DropDown;
                }
                else
                {
                    cboClientNameS.SelectedIndexChanged -= cboClientNameS_SelectedIndexChanged;
                    cboClientNameS.DropDownClosed -= cboClientNameS_DropDownClosed;
                    cboClientNameS.DropDown -= cboClientNameS_DropDown;
                    Controls.Remove(cboClientNameS);
                }
            }
        }

        public void ClientIDChange(string ClientID)
        {
            // Re-requests balance and limit for whatever the ID combo currently shows.
            this.cboClientIDS_SelectedIndexChanged(new object(), new System.EventArgs());
        }

        /// <summary>
        /// Every time the user leaves price or lot, balance and limit are asked for again.
        /// </summary>
        private void txtPriceS_Leave(object sender, EventArgs e)
        {
            _priceFocus = false;
            // Calls requestBalanceLimit directly, without the designer, null and selection checks
            // that cboClientIDS_SelectedIndexChanged makes.
            requestBalanceLimit(); 
        }

        private void txtLotS_Leave(object sender, EventArgs e)
        {
            _lotFocus = false;
            requestBalanceLimit(); 
        }

        /// <summary>
        /// Up and Down step the price by PriceFraksi, or step the lot by 1 without going below 0.
        /// In any other field they move focus back or forward.
        /// </summary>
        private void OrderSell_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the price and lot boxes are wired to this handler, and it acts on key release,
            // after the box has taken the keystroke.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (_priceFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtPriceS.Text);
                        txtPriceS.Text = PriceFraksi.PriceUp(num);
                    }
                    else if (_lotFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtLotS.Text);
                        // The lot steps up by 1. The grouped text runs the lot TextChanged
                        // handler, which updates volume and amount.
                        num++;
                        txtLotS.Text = num.ToString("#,##0");
                    }
                    else
                    {
                        // Shift+Tab moves focus to the previous control in tab order.
                        System.Windows.Forms.SendKeys.Send("+{TAB}");
                    }
                    break;
                case Keys.Down:
                    if (_priceFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtPriceS.Text);
                        txtPriceS.Text = PriceFraksi.PriceDown(num);
                    }
                    else if (_lotFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtLotS.Text);
                        if (num > 0)
                            num--;
                        txtLotS.Text = num.ToString("#,##0");
                    }
                    else
                    {
                        // Tab moves focus to the next control in tab order.
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                    break;
            }
        }

        /// <summary>
        /// Return sends the order when lot and price are both positive. Otherwise it tabs on from
        /// the field that already holds a value.
        /// </summary>
        private void OrderSell_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Both texts are parsed with the current culture. With price 1,250 and lot 0,
                // Return in the price box tabs onward instead of sending.
                var lot = System.Convert.ToDouble(txtLotS.Text);
                var price = System.Convert.ToDouble(txtPriceS.Text);
                if (lot > 0 && price > 0)
                {
                    // Goes through the same checks and confirmation as a click on SELL.
                    BtnAddOrderRGSellClick(sender, new EventArgs());
                }
                else if (_priceFocus && price > 0)
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else if (_lotFocus && lot > 0)
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
        }

        #endregion

        private void txtLotS_Enter(object sender, EventArgs e)
        {
            // Same Mono caution as for the price box, and it makes the lot box the one the arrow
            // keys step.
            if (!Program.OnMono) txtLotS.Select();
            _lotFocus = true;
            _priceFocus = false;
        }

        /// <summary>
        /// Fills the lot with all whole lots held, only when both price and balance are positive.
        /// </summary>
        private void btnAllStock_Click(object sender, EventArgs e)
        {
            // The held lots come from the balance box, which the balance reply fills with whole
            // lots.
            var num = Program.AppFrmMain.doubletryparse(txtStockBalanceLotS.Text);
            var price = Program.AppFrmMain.doubletryparse(txtPriceS.Text);
            if(price > 0 && num > 0)
            {
                txtLotS.Text = Math.Floor(num).ToString("N0");
                // Amount is lots * price * lot size, so 12 lots at 1,250 with lot size 100 gives
                // 1,500,000.
                txtAmountS.Text = (num * price * lotSize).ToString("N0");
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer component container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CheckBox chkSendingTime;
        private DateTimePicker dtpTime;
        private CheckBox chkBasket;
        private GroupBox gbExpired;
        private RadioButton optGoodTillCancelS;
        private RadioButton optDayOrderS;
        private RadioButton optSessionS;
        private Label label25;
        private ComboBox cboBoardNameS;
        private ComboBox cboTradingAccountS;
        private ComboBox cboBoardIDS;
        private Label label28;
        private Label label29;
        private Label label31;
        private Label label32;
        private Label label33;
        private Button btnAddOrderRGSell;
        /// <summary>
        /// Hidden read-only boxes serve as holders for the short flag and the status letter that
        /// each request sends.
        /// </summary>
        private TextBox lblShort;
        private Label label7;
        private TextBox lblOrderStatusS;
        private Label label16;
        private CheckBox chkConfirm;
        private TextBox textBox6;
        private Label label20;
        /// <summary>
        /// The share balance and volume boxes are hidden. They carry values for the short check and
        /// the request, while the visible balance box shows lots.
        /// </summary>
        private TextBox txtStockBalanceShareS;
        private NumericEditBox txtVolumeS;
        private RadioButton optSplitNormal;
        private RadioButton optSplitRandom;
        private Label label23;
        /// <summary>
        /// The typed split count. It is read both to size the parts and to send as Counter.
        /// </summary>
        private TextBox txtSplitTime;
        private Label label22;
        private TextBox txtFrom;
        private Label label8;
        private TextBox txtTo;
        private GroupBox groupBox8;
        private NumericEditBox txtAmountS;
        public NumericEditBox txtPriceS;
        public NumericEditBox txtLotS;
        private NumericEditBox txtTradingLimit;
        private Label lbl_TradingLimit;
        private GroupBox groupBox1;
        private Button btnAllStock;
        /// <summary>
        /// Stock code box with its own suggestion list. Its selection event drives board, expiry,
        /// lot size and the balance request.
        /// </summary>
        private TextBoxStock txtStockIDS;
        private NumericEditBox txtStockBalanceLotS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each control event. The constructor calls it, and the host's
        /// client combos are added later, on VisibleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSendingTime = new CheckBox();
            this.chkBasket = new CheckBox();
            this.dtpTime = new DateTimePicker();
            this.gbExpired = new GroupBox();
            this.optDayOrderS = new RadioButton();
            this.optSessionS = new RadioButton();
            this.optGoodTillCancelS = new RadioButton();
            this.txtAmountS = new NumericEditBox();
            this.txtPriceS = new NumericEditBox();
            this.btnAddOrderRGSell = new Button();
            this.txtLotS = new NumericEditBox();
            this.label25 = new Label();
            this.cboBoardIDS = new ComboBox();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.txtVolumeS = new NumericEditBox();
            this.txtStockBalanceShareS = new TextBox();
            this.cboBoardNameS = new ComboBox();
            this.textBox6 = new TextBox();
            this.label20 = new Label();
            this.cboTradingAccountS = new ComboBox();
            this.lblShort = new TextBox();
            this.label7 = new Label();
            this.lblOrderStatusS = new TextBox();
            this.label16 = new Label();
            this.chkConfirm = new CheckBox();
            this.optSplitNormal = new RadioButton();
            this.optSplitRandom = new RadioButton();
            this.label23 = new Label();
            this.txtSplitTime = new TextBox();
            this.label22 = new Label();
            this.txtFrom = new TextBox();
            this.label8 = new Label();
            this.txtTo = new TextBox();
            this.groupBox8 = new GroupBox();
            this.txtTradingLimit = new NumericEditBox();
            this.lbl_TradingLimit = new Label();
            this.groupBox1 = new GroupBox();
            this.btnAllStock = new Button();
            this.txtStockIDS = new TextBoxStock();
            this.txtStockBalanceLotS = new NumericEditBox();
            this.gbExpired.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSendingTime
            // 
            this.chkSendingTime.AutoSize = true;
            this.chkSendingTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkSendingTime.ForeColor = Color.Black;
            this.chkSendingTime.Location = new Point(14, 47);
            this.chkSendingTime.Name = "chkSendingTime";
            this.chkSendingTime.Size = new Size(123, 20);
            this.chkSendingTime.TabIndex = 1;
            this.chkSendingTime.TabStop = false;
            this.chkSendingTime.Text = "Sending Time";
            this.chkSendingTime.UseVisualStyleBackColor = true;
            this.chkSendingTime.Visible = false;
            this.chkSendingTime.CheckedChanged += new EventHandler(this.chkSendingTime_CheckedChanged);
            // 
            // chkBasket
            // 
            this.chkBasket.AutoSize = true;
            this.chkBasket.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkBasket.ForeColor = Color.Black;
            this.chkBasket.Location = new Point(14, 21);
            this.chkBasket.Name = "chkBasket";
            this.chkBasket.Size = new Size(117, 20);
            this.chkBasket.TabIndex = 0;
            this.chkBasket.TabStop = false;
            this.chkBasket.Text = "Put In Basket";
            this.chkBasket.UseVisualStyleBackColor = true;
            this.chkBasket.Visible = false;
            this.chkBasket.CheckedChanged += new EventHandler(this.chkBasket_CheckedChanged);
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtpTime.Format = DateTimePickerFormat.Custom;
            this.dtpTime.Location = new Point(31, 73);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new Size(100, 22);
            this.dtpTime.TabIndex = 2;
            this.dtpTime.TabStop = false;
            this.dtpTime.Value = new DateTime(2008, 5, 5, 11, 50, 0, 0);
            this.dtpTime.Visible = false;
            // 
            // gbExpired
            // 
            this.gbExpired.BackColor = Color.Transparent;
            this.gbExpired.Controls.Add(this.optDayOrderS);
            this.gbExpired.Controls.Add(this.optSessionS);
            this.gbExpired.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbExpired.ForeColor = Color.WhiteSmoke;
            this.gbExpired.Location = new Point(70, 150);
            this.gbExpired.Name = "gbExpired";
            this.gbExpired.Size = new Size(180, 50);
            this.gbExpired.TabIndex = 11;
            this.gbExpired.TabStop = false;
            this.gbExpired.Text = "Expire";
            // 
            // optDayOrderS
            // 
            this.optDayOrderS.AutoSize = true;
            this.optDayOrderS.Checked = true;
            this.optDayOrderS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optDayOrderS.ForeColor = Color.WhiteSmoke;
            this.optDayOrderS.Location = new Point(20, 20);
            this.optDayOrderS.Name = "optDayOrderS";
            this.optDayOrderS.Size = new Size(73, 17);
            this.optDayOrderS.TabIndex = 1;
            this.optDayOrderS.TabStop = true;
            this.optDayOrderS.Text = "Day Order";
            this.optDayOrderS.UseVisualStyleBackColor = true;
            // 
            // optSessionS
            // 
            this.optSessionS.AutoSize = true;
            this.optSessionS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optSessionS.ForeColor = Color.WhiteSmoke;
            this.optSessionS.Location = new Point(100, 20);
            this.optSessionS.Name = "optSessionS";
            this.optSessionS.Size = new Size(62, 17);
            this.optSessionS.TabIndex = 2;
            this.optSessionS.Text = "Session";
            this.optSessionS.UseVisualStyleBackColor = true;
            // 
            // optGoodTillCancelS
            // 
            this.optGoodTillCancelS.AutoSize = true;
            this.optGoodTillCancelS.Enabled = false;
            this.optGoodTillCancelS.Location = new Point(627, 275);
            this.optGoodTillCancelS.Name = "optGoodTillCancelS";
            this.optGoodTillCancelS.Size = new Size(103, 17);
            this.optGoodTillCancelS.TabIndex = 1;
            this.optGoodTillCancelS.Text = "Good Til&l Cancel";
            this.optGoodTillCancelS.UseVisualStyleBackColor = true;
            this.optGoodTillCancelS.Visible = false;
            // 
            // txtAmountS
            // 
            this.txtAmountS.DecimalDigits = 0;
            this.txtAmountS.Enabled = false;
            this.txtAmountS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountS.ForeColor = Color.Black;
            this.txtAmountS.Location = new Point(70, 103);
            this.txtAmountS.Name = "txtAmountS";
            this.txtAmountS.Size = new Size(180, 22);
            this.txtAmountS.TabIndex = 4;
            this.txtAmountS.TabStop = false;
            this.txtAmountS.Text = "0";
            // 
            // txtPriceS
            // 
            this.txtPriceS.DecimalDigits = 0;
            this.txtPriceS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceS.ForeColor = Color.Black;
            this.txtPriceS.Location = new Point(70, 55);
            this.txtPriceS.Name = "txtPriceS";
            this.txtPriceS.Size = new Size(180, 22);
            this.txtPriceS.TabIndex = 2;
            this.txtPriceS.Text = "0";
            this.txtPriceS.TextChanged += new EventHandler(this.txtPriceS_TextChanged);
            this.txtPriceS.Enter += new EventHandler(this.txtPriceS_Enter);
            this.txtPriceS.KeyDown += new KeyEventHandler(this.OrderSell_KeyDown);
            this.txtPriceS.KeyUp += new KeyEventHandler(this.OrderSell_KeyUp);
            this.txtPriceS.Leave += new EventHandler(this.txtPriceS_Leave);
            // 
            // btnAddOrderRGSell
            // 
            this.btnAddOrderRGSell.BackColor = SystemColors.Control;
            this.btnAddOrderRGSell.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnAddOrderRGSell.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnAddOrderRGSell.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddOrderRGSell.ForeColor = Color.Black;
            this.btnAddOrderRGSell.Location = new Point(130, 220);
            this.btnAddOrderRGSell.Name = "btnAddOrderRGSell";
            this.btnAddOrderRGSell.Size = new Size(120, 35);
            this.btnAddOrderRGSell.TabIndex = 6;
            this.btnAddOrderRGSell.Text = "SELL";
            this.btnAddOrderRGSell.UseVisualStyleBackColor = false;
            this.btnAddOrderRGSell.Click += new EventHandler(this.BtnAddOrderRGSellClick);
            this.btnAddOrderRGSell.Enter += new EventHandler(this.btnAddOrderRGSell_Enter);
            this.btnAddOrderRGSell.Leave += new EventHandler(this.btnAddOrderRGSell_Leave);
            // 
            // txtLotS
            // 
            this.txtLotS.DecimalDigits = 0;
            this.txtLotS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLotS.ForeColor = Color.Black;
            this.txtLotS.Location = new Point(70, 79);
            this.txtLotS.Name = "txtLotS";
            this.txtLotS.Size = new Size(129, 22);
            this.txtLotS.TabIndex = 3;
            this.txtLotS.Text = "0";
            this.txtLotS.TextChanged += new EventHandler(this.txtLotS_TextChanged);
            this.txtLotS.Enter += new EventHandler(this.txtLotS_Enter);
            this.txtLotS.KeyDown += new KeyEventHandler(this.OrderSell_KeyDown);
            this.txtLotS.KeyUp += new KeyEventHandler(this.OrderSell_KeyUp);
            this.txtLotS.Leave += new EventHandler(this.txtLotS_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(5, 130);
            this.label25.Name = "label25";
            this.label25.Size = new Size(58, 16);
            this.label25.TabIndex = 80;
            this.label25.Text = "Balance";
            // 
            // cboBoardIDS
            // 
            this.cboBoardIDS.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBoardIDS.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBoardIDS.DropDownStyle = ComboBoxStyle.Simple;
            this.cboBoardIDS.Enabled = false;
            this.cboBoardIDS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboBoardIDS.ForeColor = Color.Black;
            this.cboBoardIDS.FormattingEnabled = true;
            this.cboBoardIDS.Location = new Point(70, 30);
            this.cboBoardIDS.Name = "cboBoardIDS";
            this.cboBoardIDS.Size = new Size(53, 22);
            this.cboBoardIDS.TabIndex = 0;
            this.cboBoardIDS.TabStop = false;
            this.cboBoardIDS.SelectedIndexChanged += new EventHandler(this.cboBoardIDS_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.Transparent;
            this.label28.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(5, 6);
            this.label28.Name = "label28";
            this.label28.Size = new Size(44, 16);
            this.label28.TabIndex = 6;
            this.label28.Text = "Client ";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Transparent;
            this.label29.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(5, 106);
            this.label29.Name = "label29";
            this.label29.Size = new Size(53, 16);
            this.label29.TabIndex = 57;
            this.label29.Text = "Amount";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new Point(5, 82);
            this.label31.Name = "label31";
            this.label31.Size = new Size(36, 16);
            this.label31.TabIndex = 4;
            this.label31.Text = "Lots ";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = Color.Transparent;
            this.label32.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new Point(5, 56);
            this.label32.Name = "label32";
            this.label32.Size = new Size(42, 16);
            this.label32.TabIndex = 2;
            this.label32.Text = "Price ";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = Color.Transparent;
            this.label33.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new Point(5, 33);
            this.label33.Name = "label33";
            this.label33.Size = new Size(45, 16);
            this.label33.TabIndex = 0;
            this.label33.Text = "Stock ";
            // 
            // txtVolumeS
            // 
            this.txtVolumeS.Location = new Point(469, 135);
            this.txtVolumeS.Name = "txtVolumeS";
            this.txtVolumeS.Size = new Size(118, 20);
            this.txtVolumeS.TabIndex = 9;
            this.txtVolumeS.TabStop = false;
            this.txtVolumeS.Visible = false;
            // 
            // txtStockBalanceShareS
            // 
            this.txtStockBalanceShareS.BackColor = SystemColors.InactiveBorder;
            this.txtStockBalanceShareS.BorderStyle = BorderStyle.FixedSingle;
            this.txtStockBalanceShareS.Cursor = Cursors.Default;
            this.txtStockBalanceShareS.ForeColor = Color.Black;
            this.txtStockBalanceShareS.Location = new Point(608, 135);
            this.txtStockBalanceShareS.Name = "txtStockBalanceShareS";
            this.txtStockBalanceShareS.ReadOnly = true;
            this.txtStockBalanceShareS.Size = new Size(122, 20);
            this.txtStockBalanceShareS.TabIndex = 125;
            this.txtStockBalanceShareS.TabStop = false;
            this.txtStockBalanceShareS.Text = "0";
            this.txtStockBalanceShareS.TextAlign = HorizontalAlignment.Right;
            this.txtStockBalanceShareS.Visible = false;
            // 
            // cboBoardNameS
            // 
            this.cboBoardNameS.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBoardNameS.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBoardNameS.DisplayMember = "BoardName";
            this.cboBoardNameS.FormattingEnabled = true;
            this.cboBoardNameS.Location = new Point(469, 275);
            this.cboBoardNameS.Name = "cboBoardNameS";
            this.cboBoardNameS.Size = new Size(95, 21);
            this.cboBoardNameS.TabIndex = 7;
            this.cboBoardNameS.TabStop = false;
            this.cboBoardNameS.ValueMember = "BoardName";
            this.cboBoardNameS.Visible = false;
            this.cboBoardNameS.SelectedIndexChanged += new EventHandler(this.cboBoardNameS_SelectedIndexChanged);
            // 
            // textBox6
            // 
            this.textBox6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox6.Location = new Point(760, 101);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new Size(31, 20);
            this.textBox6.TabIndex = 134;
            this.textBox6.TabStop = false;
            this.textBox6.Text = "LO";
            this.textBox6.TextAlign = HorizontalAlignment.Center;
            this.textBox6.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(684, 105);
            this.label20.Name = "label20";
            this.label20.Size = new Size(70, 13);
            this.label20.TabIndex = 133;
            this.label20.Text = "Order Type";
            this.label20.Visible = false;
            // 
            // cboTradingAccountS
            // 
            this.cboTradingAccountS.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboTradingAccountS.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboTradingAccountS.FormattingEnabled = true;
            this.cboTradingAccountS.Items.AddRange(new object[] {
            "I",
            "A"});
            this.cboTradingAccountS.Location = new Point(577, 275);
            this.cboTradingAccountS.Name = "cboTradingAccountS";
            this.cboTradingAccountS.Size = new Size(38, 21);
            this.cboTradingAccountS.TabIndex = 8;
            this.cboTradingAccountS.Text = "I";
            this.cboTradingAccountS.Visible = false;
            // 
            // lblShort
            // 
            this.lblShort.BackColor = Color.Black;
            this.lblShort.BorderStyle = BorderStyle.FixedSingle;
            this.lblShort.ForeColor = Color.White;
            this.lblShort.Location = new Point(729, 59);
            this.lblShort.Name = "lblShort";
            this.lblShort.ReadOnly = true;
            this.lblShort.Size = new Size(38, 20);
            this.lblShort.TabIndex = 138;
            this.lblShort.TabStop = false;
            this.lblShort.Text = "N";
            this.lblShort.TextAlign = HorizontalAlignment.Center;
            this.lblShort.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(684, 61);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 13);
            this.label7.TabIndex = 137;
            this.label7.Text = "Short";
            this.label7.Visible = false;
            // 
            // lblOrderStatusS
            // 
            this.lblOrderStatusS.BackColor = Color.Black;
            this.lblOrderStatusS.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderStatusS.Cursor = Cursors.Default;
            this.lblOrderStatusS.ForeColor = Color.White;
            this.lblOrderStatusS.Location = new Point(729, 33);
            this.lblOrderStatusS.Name = "lblOrderStatusS";
            this.lblOrderStatusS.ReadOnly = true;
            this.lblOrderStatusS.Size = new Size(38, 20);
            this.lblOrderStatusS.TabIndex = 136;
            this.lblOrderStatusS.TabStop = false;
            this.lblOrderStatusS.Text = "o";
            this.lblOrderStatusS.TextAlign = HorizontalAlignment.Center;
            this.lblOrderStatusS.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(687, 35);
            this.label16.Name = "label16";
            this.label16.Size = new Size(43, 13);
            this.label16.TabIndex = 135;
            this.label16.Text = "Status";
            this.label16.Visible = false;
            // 
            // chkConfirm
            // 
            this.chkConfirm.AutoSize = true;
            this.chkConfirm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkConfirm.Location = new Point(690, 85);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Size = new Size(68, 17);
            this.chkConfirm.TabIndex = 132;
            this.chkConfirm.Text = "Confirm";
            this.chkConfirm.UseVisualStyleBackColor = true;
            this.chkConfirm.Visible = false;
            // 
            // optSplitNormal
            // 
            this.optSplitNormal.AutoSize = true;
            this.optSplitNormal.Checked = true;
            this.optSplitNormal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optSplitNormal.Location = new Point(18, 19);
            this.optSplitNormal.Name = "optSplitNormal";
            this.optSplitNormal.Size = new Size(64, 17);
            this.optSplitNormal.TabIndex = 0;
            this.optSplitNormal.TabStop = true;
            this.optSplitNormal.Text = "Normal";
            this.optSplitNormal.UseVisualStyleBackColor = true;
            this.optSplitNormal.Click += new EventHandler(this.optSplitNormal_Click);
            // 
            // optSplitRandom
            // 
            this.optSplitRandom.AutoSize = true;
            this.optSplitRandom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optSplitRandom.Location = new Point(87, 19);
            this.optSplitRandom.Name = "optSplitRandom";
            this.optSplitRandom.Size = new Size(71, 17);
            this.optSplitRandom.TabIndex = 1;
            this.optSplitRandom.Text = "Random";
            this.optSplitRandom.UseVisualStyleBackColor = true;
            this.optSplitRandom.Click += new EventHandler(this.optSplitRandom_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(13, 46);
            this.label23.Name = "label23";
            this.label23.Size = new Size(63, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Split Time";
            // 
            // txtSplitTime
            // 
            this.txtSplitTime.Location = new Point(82, 44);
            this.txtSplitTime.Name = "txtSplitTime";
            this.txtSplitTime.Size = new Size(38, 20);
            this.txtSplitTime.TabIndex = 3;
            this.txtSplitTime.Text = "1";
            this.txtSplitTime.TextAlign = HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(5, 71);
            this.label22.Name = "label22";
            this.label22.Size = new Size(75, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Range From";
            // 
            // txtFrom
            // 
            this.txtFrom.Enabled = false;
            this.txtFrom.Location = new Point(82, 67);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new Size(38, 20);
            this.txtFrom.TabIndex = 5;
            this.txtFrom.Text = "1";
            this.txtFrom.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(124, 71);
            this.label8.Name = "label8";
            this.label8.Size = new Size(22, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "To";
            // 
            // txtTo
            // 
            this.txtTo.Enabled = false;
            this.txtTo.Location = new Point(149, 67);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(38, 20);
            this.txtTo.TabIndex = 6;
            this.txtTo.Text = "1";
            this.txtTo.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = Color.Green;
            this.groupBox8.Controls.Add(this.txtTo);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.txtFrom);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.txtSplitTime);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.optSplitRandom);
            this.groupBox8.Controls.Add(this.optSplitNormal);
            this.groupBox8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new Point(469, 36);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(192, 92);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Split Methode";
            this.groupBox8.Visible = false;
            // 
            // txtTradingLimit
            // 
            this.txtTradingLimit.DecimalDigits = 0;
            this.txtTradingLimit.Enabled = false;
            this.txtTradingLimit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTradingLimit.ForeColor = Color.Black;
            this.txtTradingLimit.Location = new Point(70, 152);
            this.txtTradingLimit.Name = "txtTradingLimit";
            this.txtTradingLimit.Size = new Size(180, 22);
            this.txtTradingLimit.TabIndex = 5;
            this.txtTradingLimit.TabStop = false;
            this.txtTradingLimit.Text = "0";
            this.txtTradingLimit.Visible = false;
            // 
            // lbl_TradingLimit
            // 
            this.lbl_TradingLimit.AutoSize = true;
            this.lbl_TradingLimit.BackColor = Color.Transparent;
            this.lbl_TradingLimit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TradingLimit.Location = new Point(6, 156);
            this.lbl_TradingLimit.Name = "lbl_TradingLimit";
            this.lbl_TradingLimit.Size = new Size(35, 16);
            this.lbl_TradingLimit.TabIndex = 140;
            this.lbl_TradingLimit.Text = "Limit";
            this.lbl_TradingLimit.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.chkBasket);
            this.groupBox1.Controls.Add(this.dtpTime);
            this.groupBox1.Controls.Add(this.chkSendingTime);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.WhiteSmoke;
            this.groupBox1.Location = new Point(241, 266);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(123, 52);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // btnAllStock
            // 
            this.btnAllStock.BackColor = SystemColors.Control;
            this.btnAllStock.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnAllStock.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnAllStock.ForeColor = Color.Black;
            this.btnAllStock.Location = new Point(203, 79);
            this.btnAllStock.Name = "btnAllStock";
            this.btnAllStock.Size = new Size(47, 22);
            this.btnAllStock.TabIndex = 141;
            this.btnAllStock.Text = "Max";
            this.btnAllStock.UseVisualStyleBackColor = false;
            this.btnAllStock.Click += new EventHandler(this.btnAllStock_Click);
            // 
            // txtStockIDS
            // 
            this.txtStockIDS.CharacterCasing = CharacterCasing.Upper;
            this.txtStockIDS.Code = "";
            this.txtStockIDS.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.txtStockIDS.IsAutoComplete = false;
            this.txtStockIDS.IsChange = false;
            this.txtStockIDS.ItemsBackColor = Color.FromArgb(40, 47, 57);
            this.txtStockIDS.ItemsBackColorSelected = Color.FromArgb(50, 60, 73);
            this.txtStockIDS.ItemsBackLastColor = Color.FromArgb(69, 75, 84);
            this.txtStockIDS.ItemsForeColor = Color.WhiteSmoke;
            this.txtStockIDS.ItemsForeColorSelected = SystemColors.Highlight;
            this.txtStockIDS.ItemWidth = 250;
            this.txtStockIDS.Location = new Point(124, 31);
            this.txtStockIDS.MaxItem = 8;
            this.txtStockIDS.Name = "txtStockIDS";
            this.txtStockIDS.SelectedIndex = -1;
            this.txtStockIDS.Size = new Size(126, 22);
            this.txtStockIDS.StockName = "";
            this.txtStockIDS.TabIndex = 142;
            this.txtStockIDS.Value = "";
            this.txtStockIDS.OnSelectedIndexChanged += new EventHandler<EventArgs>(this.txtStockIDS_OnSelectedIndexChanged);
            // 
            // txtStockBalanceLotS
            // 
            this.txtStockBalanceLotS.DecimalDigits = 0;
            this.txtStockBalanceLotS.Enabled = false;
            this.txtStockBalanceLotS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtStockBalanceLotS.ForeColor = Color.Black;
            this.txtStockBalanceLotS.Location = new Point(70, 127);
            this.txtStockBalanceLotS.Name = "txtStockBalanceLotS";
            this.txtStockBalanceLotS.Size = new Size(180, 22);
            this.txtStockBalanceLotS.TabIndex = 143;
            this.txtStockBalanceLotS.TabStop = false;
            this.txtStockBalanceLotS.Text = "0";
            // 
            // OrderSellMini
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(27, 161, 75);
            this.Controls.Add(this.txtStockBalanceLotS);
            this.Controls.Add(this.txtStockIDS);
            this.Controls.Add(this.gbExpired);
            this.Controls.Add(this.btnAllStock);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtTradingLimit);
            this.Controls.Add(this.lbl_TradingLimit);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.txtAmountS);
            this.Controls.Add(this.optGoodTillCancelS);
            this.Controls.Add(this.txtStockBalanceShareS);
            this.Controls.Add(this.txtVolumeS);
            this.Controls.Add(this.txtPriceS);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.btnAddOrderRGSell);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtLotS);
            this.Controls.Add(this.lblOrderStatusS);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chkConfirm);
            this.Controls.Add(this.cboBoardIDS);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.cboTradingAccountS);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.cboBoardNameS);
            this.ForeColor = Color.WhiteSmoke;
            this.Name = "OrderSellMini";
            this.Size = new Size(260, 260);
            this.Load += new EventHandler(this.OrderSellMini_Load);
            this.VisibleChanged += new EventHandler(this.OrderSellMini_VisibleChanged);
            this.gbExpired.ResumeLayout(false);
            this.gbExpired.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
