/*
 * A buy order entry panel. The user picks a stock, a price and a lot count, and the panel keeps
 * amount and volume in step and asks for the client's trading limit. The buy button checks rights,
 * entries, suspension and the limit, then sends one or more framed save requests through
 * Program.AllComm. The client ID and name combos come from the host and are moved in and wired
 * only while the panel is visible. Load subscribes to the dataset's order-saved and trade-limit
 * events, and DestroyEvents must undo that before the panel is dropped.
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
    /// Buy panel, the buy mirror of OrderSellMini: the trading limit takes the place of the stock
    /// balance. The client combos are supplied from outside and moved into this control while it
    /// is visible.
    /// </summary>
    public class OrderBuyMini : UserControl
    {
        #region Global Variable

        /// <summary>
        /// Shares per lot of the current stock. It is set when the stock changes and multiplies
        /// into amount and volume.
        /// </summary>
        private double lotSize;
        /// <summary>
        /// Owned by the host and null until cboclientID is set. Handlers that use it return early
        /// while it is null.
        /// </summary>
        private ComboBox cboClientID;
        private ComboBox cboClientName;
        /// <summary>
        /// These flags record whether price or lot has focus, so Up/Down step that box and Enter
        /// knows which box to leave.
        /// </summary>
        private bool _lotFocus;
        private bool _priceFocus;
        public bool flagQuote;

        #endregion

        #region Global Control

        public ComboBox cboclientID
        {
            get { return cboClientID; }
            set { cboClientID = value; }
        }

        public ComboBox cboclientName
        {
            get { return cboClientName; }
            set { cboClientName = value; }
        }

        public void EnablePin(bool status)
        {
            txtLot.Enabled = status;
            txtPrice.Enabled = status;
            btnAddOrderRGBuy.Enabled = status;
            gbExpired.Enabled = status;
        }

        #endregion

        private string strPinNumber = "";
        /// <summary>
        /// True while no sent order is waiting for OnOrderSaveData. The buy button refuses to send
        /// while it is false.
        /// </summary>
        private bool _boolsavebuyData = true;
        /// <summary>
        /// This one framer builds every request the panel sends.
        /// </summary>
        TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming _RTframing = new TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming();

        public OrderBuyMini()
        {
            InitializeComponent();
        }

        public string txtPinInput
        {
            get{return strPinNumber;}
            set{strPinNumber = value;}
        }

        public event EventHandler<EventArgs> OnBuySendClick;
        public event EventHandler<EventArgs> OnStockIDChange;

        private void OrderBuyMini_Load(object sender, EventArgs e)
        {
            OrderBuyLoad();
            // Load always ends with sending allowed, whatever OrderBuyLoad did.
            _boolsavebuyData = true;
        }

        #region stock id

        public string StockId
        {
            get
            {
                return txtStockID.Value;
            }
            set
            {
                if (txtStockID.Value == value)
                    return;
                txtStockID.Value = value;
            }
        }

        public string Price
        {
            get
            {
                return txtPrice.Text;
            }
            set
            {
                // With no stock chosen, any incoming price is replaced by "0".
                if (txtStockID.Value == "")
                {
                    txtPrice.Text = "0";
                    return;
                }
                txtPrice.Text = value;
            }
        }

        #endregion

        public void DestroyEvents()
        {
            // These must match the subscriptions made in OrderBuyLoad. Otherwise the dataset keeps
            // the panel referenced and keeps calling its handlers.
            Program.DSetTALRANIA.OnOrderSaveData -= DSetTALRANIA_OnOrderSaveData;
            Program.DSetTALRANIA.OnTradeLimitLastData -= DSetTALRANIA_OnTradeLimitLastData;
        }

        #region function

        private void OrderBuyLoad()
        {
            if (DesignMode)
                return;

            try
            {
                // Only the regular board is listed. The stock-change handler sets "TN" as plain
                // text.
                cboBoardID.Items.Add("RG");
                cboBoardName.Items.Add("Regular");

                // Subscribing inside the try means a failure here is swallowed and the panel never
                // hears save or limit replies.
                Program.DSetTALRANIA.OnOrderSaveData += DSetTALRANIA_OnOrderSaveData;
                Program.DSetTALRANIA.OnTradeLimitLastData += DSetTALRANIA_OnTradeLimitLastData;
            }
            catch (Exception ex) { }

            // The panel starts on the last stock any panel stored in the shared clipboard.
            txtStockID.Value = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.LAST_STOCKID);

            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Price, "0");

            // Asks for the limit of the client already selected, if there is one.
            cboClientIDS_SelectedIndexChanged(new object(), new EventArgs());

            txtStockID.Select();
        }

        /// <summary>
        /// The client's Nationality fills the investor-type box that is sent as InvestorType. The
        /// trading limit for the client and stock is asked for; the reply fills the limit box.
        /// </summary>
        private void requestBalanceLimit()
        {
            // This only sends the request. The limit box is filled later by
            // DSetTALRANIA_OnTradeLimitLastData.
            Program.AppFrmMain.RequestTradeLimitClient(cboClientID.Text, txtStockID.Value, cboBoardID.Text);
            S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID(cboClientID.Text);
            if (clientRow != null)
            {
                cboTradingAccount.Text = clientRow.Nationality;
            }
        }
        #endregion

        #region Event

        private void DSetTALRANIA_OnTradeLimitLastData(object sender, TradeLimitDataEventArgs e)
        {
            if (e == null)
                return;

            // Replies for other clients are ignored. The match trims and ignores case, so " c01"
            // matches "C01".
            if (e.ClientID.ToUpper().Trim() != cboClientID.Text.Trim().ToUpper())
                return;

            // The limit is shown as a whole invariant number, such as 1234567.8 as "1,234,568".
            // The send path parses this text back.
            txtTradingLimit.Text = e.TradeLimit.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This runs for every order save the dataset reports, not just this panel's. It clears the
        /// entry and allows sending again.
        /// </summary>
        private void DSetTALRANIA_OnOrderSaveData(object sender, RTOrderSaveEventArgs e)
        {
            txtStockID.Focus();
            txtPrice.Text = "0";
            txtLot.Text = "0";
            txtAmount.Text = "0";
            txtVolume.Text = "0";

            _boolsavebuyData = true;
        }

        private void txtStockIDS_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A code containing "-R" switches to the TN board with session expiry. Any other code
            // uses RG with a day order.
            if (txtStockID.Value.Contains("-R"))
            {
                cboBoardID.Text = "TN";
                optSession.Checked = true;
            }
            else
            {
                cboBoardID.Text = "RG";
                optDayOrder.Checked = true;
            }

            // Lot size is read before price and lot are reset, since amount and volume depend on
            // it.
            lotSize = Program.DSetTALRANIA.GetLotSize(txtStockID.Value);

            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.LAST_STOCKID, txtStockID.Value);

            // The limit depends on the stock as well as the client, so it is asked for again.
            cboClientIDS_SelectedIndexChanged(sender, e);

            // The host uses this to point its order book at the new stock.
            if (OnStockIDChange != null)
                OnStockIDChange(this, new EventArgs());

            txtPrice.Text = "0";
            txtLot.Text = "0";
        }

        /// <summary>
        /// Checks run in order: buy right, pending send, confirmation, entry values, stock
        /// existence and suspension, client, split count, and trading limit. Each failure warns or
        /// returns before anything is sent. Then the lot is split into parts and one save request
        /// is sent per positive part.
        /// </summary>
        public void BtnAddOrderRGBuyClick(object sender, EventArgs e)
        {
            // A user with no RTUser row skips the buy-right check.
            var userRow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            if (userRow != null)
            {
                if (userRow.OrderEntryBuy == "0")
                {
                    MessageBox.Show("Access Denied! Suspend Buy");
                    return;
                }
            }

            // Asks for a fresh limit. The comparison further down uses whatever the limit box
            // holds at that moment.
            cboClientIDS_SelectedIndexChanged(sender, e);

            // A previous send has not yet been answered through OnOrderSaveData.
            if (_boolsavebuyData == false)
            {
                show_warming_message_box("Order Pending, Please Wait");
                return;
            }

            var conf = "STOCKID : " + txtStockID.Value + "\rPRICE   : " + txtPrice.Text + "\rLOT     : " + txtLot.Text;

            // No is the default button, so pressing Enter on this dialog cancels.
            if (MessageBox.Show(conf, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                return;

            string strController = "0";
            // True means the entry is rejected: no board, no stock, a zero lot or price, or no
            // stock chosen from the list.
            Boolean valid = (string.IsNullOrEmpty(cboBoardID.Text))
                || (string.IsNullOrEmpty(txtStockID.Value))
                || (Convert.ToInt32(txtLot.Value, CultureInfo.InvariantCulture) == 0)
                || (Convert.ToInt32(txtPrice.Value, CultureInfo.InvariantCulture) == 0)
                || (txtStockID.SelectedIndex < 0)
                || (txtStockID.SelectedIndex < 0);
            if (valid)
            {
                show_warming_message_box("Entry Not Valid!!!");
                return;
            }

            TALRANIA.Net.Data.S21DSet.StockRow r1;
            r1 = Program.DSetTALRANIA.Stock.FindByStockID(txtStockID.Value);

            if (r1 != null)
            {
                if (Program.AppFrmMain.CekSuspendStock(r1.SuspendBuy) == true)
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

            // A typed client ID that is not in the list has no SelectedValue and is refused.
            if (cboClientID.SelectedValue == null)
            {
                show_warming_message_box("Client Not Valid!!!");
                return;
            }

            string p_basket;
            // The basket flag is sent as "1" or "0".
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

            // The hidden status box holds the status sent as OrderStatus: "B" for a basket, "b"
            // for a basket with a send time, "o" for a normal order.
            if (chkBasket.Checked == true)
            {
                lblOrderStatus.Text = "B";
                if (chkSendingTime.Checked == true)
                {
                    lblOrderStatus.Text = "b";
                }
            }
            else
            {
                lblOrderStatus.Text = "o";
            }

            // start : compute order_expiration & expire
            p_order_expiration = Program.AppFrmMain.GetOrderExpire(optDayOrder, optSession, optGoodTillCancel, false, cboBoardID.Text, txtStockID.Value);

            // The expiry time is derived from the expiration code chosen above.
            p_expire = Program.AppFrmMain.GetExpireTime(p_order_expiration, "");

            // Only the literal text "0" is refused here. The count is parsed as an integer further
            // down.
            if (txtSplitTime.Text == "0")
            {
                show_warming_message_box("Split time salah!");
                return;
            }
            // An amount over the trading limit may go on with OverLimit "N" when a user with
            // AsController "1" confirms. Any other user is refused with status "R".
            if (Convert.ToDouble(txtAmount.Text, CultureInfo.InvariantCulture) > Convert.ToDouble(txtTradingLimit.Text, CultureInfo.InvariantCulture))
            {
                strController = userRow.AsController;

                if (strController == "1")
                {
                    if (MessageBox.Show("Order OverLimit, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                        return;

                    lblOverLimit.Text = "N";
                }
                else
                {
                    // The rejected status is only shown in the box, and nothing is sent.
                    lblOrderStatus.Text = "R";
                    show_warming_message_box("Over Limit, Order Canceled!");
                    return;
                }
            }
            else
            {
                lblOverLimit.Text = "N";
            }

            // Numbers the sent parts from 0. It advances only for parts that are actually sent.
            int iii = 0;
            String liquidity = r1.Liquidity;
            int splitTime = Convert.ToInt32(txtSplitTime.Text, CultureInfo.InvariantCulture);
            // The array starts all zero, so parts a split loop never fills stay 0 and are skipped
            // when sending.
            double[] splitlot = new double[splitTime];
            // sisa is the lot count still to be allotted to parts.
            double sisa = Convert.ToDouble(txtLot.Value, CultureInfo.InvariantCulture);

            // The client's rows are found with a DataTable filter. Single quotes are doubled so an
            // ID with an apostrophe stays inside the string literal.
            S21DSet.Client_CashRow[] v_Rows_ClientCash = (S21DSet.Client_CashRow[])Program.DSetTALRANIA.Client_Cash.Select("ClientID = "
            + "'" + cboClientID.Text.Replace("'", "''") + "'");
            S21DSet.ClientRow[] v_Rows_Client = (S21DSet.ClientRow[])Program.DSetTALRANIA.Client.Select("ClientID = "
                                   + "'" + cboClientID.Text.Replace("'", "''") + "'");
            // This value is sent as ComplianceID when no client row matches.
            string compID = "123456789054321";
            if (v_Rows_Client != null && v_Rows_Client.Length > 0)
            {
                compID = v_Rows_Client[0].ComplianceID;
            }
            S21DSet.Client_StockRow[] v_Rows_ClientStock = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = "
            + "'" + cboClientID.Text.Replace("'", "''") + "'");

            // Margins come from the first matching client row.
            double v_cashmargin = Convert.ToDouble(v_Rows_Client[0].CashMargin, CultureInfo.InvariantCulture);
            double v_stockmargin = Convert.ToDouble(v_Rows_Client[0].StockMargin, CultureInfo.InvariantCulture);

            double v_Buy = 0;
            double v_Sell = 0;
            double v_Deposit = 0;
            double v_Stock_AC = 0;
            // Without a cash row, all four cash figures stay 0.
            if (v_Rows_ClientCash.Length > 0)
            {
                v_Buy = string.IsNullOrEmpty(v_Rows_ClientCash[0].Buy) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Buy, CultureInfo.InvariantCulture);
                v_Sell = string.IsNullOrEmpty(v_Rows_ClientCash[0].Sell) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Sell, CultureInfo.InvariantCulture);
                v_Deposit = string.IsNullOrEmpty(v_Rows_ClientCash[0].Deposit) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].Deposit, CultureInfo.InvariantCulture);
                v_Stock_AC = string.IsNullOrEmpty(v_Rows_ClientCash[0].AC) ? 0 : Convert.ToDouble(v_Rows_ClientCash[0].AC, CultureInfo.InvariantCulture);
            }
            // Cash collateral is deposit + AC - buy + sell. Deposit 10,000, AC 0, buy 12,000 and
            // sell 1,000 give -1,000.
            double v_CashCollateral = v_Deposit + v_Stock_AC - v_Buy + v_Sell;
            // Cash excess is the same sum negated, so those numbers give 1,000. A client with cash
            // margin 0 has an excess of 0.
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

            // Each stock row adds (balance + buy - sell) × market price × liquidity, with empty
            // fields as 0. For example, 100 held, 20 bought and 10 sold at 500 with liquidity 0.5
            // adds 27,500.
            for (int i = 0; i < v_Rows_ClientStock.Length; i++)
            {
                v_BalanceStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Balance) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Balance, CultureInfo.InvariantCulture);
                v_BuyStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Buy) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Buy, CultureInfo.InvariantCulture);
                v_SellStock = string.IsNullOrEmpty(v_Rows_ClientStock[i].Sell) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Sell, CultureInfo.InvariantCulture);
                v_MarketPrice = string.IsNullOrEmpty(v_Rows_ClientStock[i].MarketPrice) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].MarketPrice, CultureInfo.InvariantCulture);
                v_StockCollateral_Liquidity = string.IsNullOrEmpty(v_Rows_ClientStock[i].Liquidity) ? 0 : Convert.ToDouble(v_Rows_ClientStock[i].Liquidity, CultureInfo.InvariantCulture);
                v_StockCollateral += (v_BalanceStock + v_BuyStock - v_SellStock) * v_MarketPrice * v_StockCollateral_Liquidity;
            }


            // A client with stock margin 0 gets a fixed very large stock value, so any positive
            // cash excess gives a very large ratio.
            valueStock = v_stockmargin == 0 ? 999999999999 : v_StockCollateral;
            valueExcess = 0;
            // With no stock collateral, the ratio is 0 when cash collateral is not negative and
            // 99.9999 when it is.
            if (valueStock == 0)
            {
                valueExcess = v_CashCollateral >= 0 ? 0 : 99.9999;
            }
            else
            {
                // For a positive stock value, the ratio is stock value / cash excess × 100, or 0
                // when the excess is not positive. Stock 27,500 over excess 1,000 gives 2,750. The
                // ratio is sent as CurrentRatio.
                valueExcess = v_CashExcess / valueStock <= 0 ? 0 : (valueStock / v_CashExcess) * 100;
            }
            // Normal split gives each part except the last the lot divided by the part count,
            // rounded. The last part takes what remains: 10 lots in 3 parts give 3, 3, 4.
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
                        splitlot[i] = Math.Round(Convert.ToDouble(txtLot.Value, CultureInfo.InvariantCulture) / splitTime, 0);
                    }
                    sisa = sisa - splitlot[i];
                    // An overshoot is cut back to what was left, and the loop stops. For 11 lots
                    // in 7 parts, five parts of 2 leave 1, so the sixth is cut to 1 and the
                    // seventh stays 0.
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
            // sisa is read again from the lot text, so the split below starts from the full lot.
            sisa = Program.AppFrmMain.doubletryparse(txtLot.Text);
            // A single-part order above MaxLotPerOrder is cut into full-size parts plus a
            // remainder. With a maximum of 1,000, 2,500 lots give 2.5, which rounds up to 3 parts:
            // 1,000, 1,000, 500.
            if (splitTime == 1 && sisa > Program.MaxLotPerOrder)
            {
                double countersplit = sisa / Program.MaxLotPerOrder;
                splitTime = (int)Math.Floor(countersplit);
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
                    sisa = sisa - Program.MaxLotPerOrder;
                }
            }
            if (optSplitRandom.Checked == true)
            {
                #region randomize
                // The fixed seed gives the same sequence of draws on every click.
                Random ranNumber = new Random(0);
                // The range comes from the From and To boxes. Normal mode locks both at 1.
                int from = Convert.ToInt32(txtFrom.Text, CultureInfo.InvariantCulture);
                int to = Convert.ToInt32(txtTo.Text, CultureInfo.InvariantCulture);

                // Each part except the last is drawn with Random.Next, which includes from and
                // excludes to. The last part takes whatever remains.
                for (int i = 0; i < splitTime; i++)
                {
                    if (i == splitTime - 1)
                    {
                        splitlot[i] = sisa;
                    }
                    else
                    {
                        splitlot[i] = ranNumber.Next(from, to);
                    }
                    sisa = sisa - splitlot[i];
                    if (sisa < 0)
                    {
                        splitlot[i] = splitlot[i] + (sisa);
                        sisa = 0;
                    }
                    // From and To shrink to the remainder, so later draws stay within what is left
                    // to buy.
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

            // Sends one request per positive part. Zero parts left by an early break are skipped.
            for (int i = 0; i < splitlot.Length; i++)
            {
                if (splitlot[i] > 0)
                {
                    RTOrderSaveDataRequest req22 = new RTOrderSaveDataRequest();
                    req22.OrderId = "0";
                    // Each part takes the next client order ID from the dataset's counter.
                    req22.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
                    req22.MarketOrderId = "0";
                    req22.OrderDate = DateTime.Now.Date.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                    req22.MarketId = "BEJ";
                    req22.BoardId = cboBoardID.Text;
                    req22.BrokerId = "";
                    req22.BuySell = "B";
                    req22.OrderType = "LO";
                    req22.OrderExpire = p_order_expiration;
                    req22.ExpireTime = p_expire;
                    req22.StockId = txtStockID.Value;
                    // Codes containing "-W" are sent with stock type WR, and all others with RG.
                    req22.StockType = (txtStockID.Value.ToUpper().Contains("-W") ? "WR" : "RG");
                    req22.StockOptionId = "";
                    req22.Scriptless = "1";
                    req22.LotInShare = r1.Lot;
                    req22.Advertisement = "0";
                    req22.ClientId = cboClientID.Text;
                    req22.InvestorType = cboTradingAccount.Text;
                    req22.CurrencyId = "IDR";
                    req22.CounterpartUserId = "";
                    req22.CounterpartInvestorType = cboTradingAccount.Text;
                    // Price and lot go as whole numbers with thousands separators, such as 1250 as
                    // "1,250".
                    req22.OrderPrice = (Convert.ToInt32(txtPrice.Value, CultureInfo.InvariantCulture)).ToString("#,##0", CultureInfo.InvariantCulture);
                    req22.OrderLot = (Convert.ToInt32(splitlot[i], CultureInfo.InvariantCulture)).ToString("#,##0", CultureInfo.InvariantCulture);
                    req22.BasketOrder = p_basket;
                    // Without a send time, the basket time is "00:00:00".
                    req22.BasketSendTime = (chkSendingTime.Checked ? dtpTime.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : "00:00:00");
                    req22.OrderStatus = lblOrderStatus.Text;
                    // The limit box text is parsed back to a number and sent in invariant form.
                    req22.TradeLimit = Program.DSetTALRANIA.doubletryparse(txtTradingLimit.Text).ToString(CultureInfo.InvariantCulture);
                    req22.StockBalance = "0";
                    // Only "Y" in the hidden over-limit box maps to "1". Anything else maps to
                    // "0".
                    req22.OverLimit = lblOverLimit.Text == "Y" ? "1" : "0";
                    req22.Short = "0";
                    // Office, sales, dealer and controller IDs come from the first matching client
                    // row.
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
                    req22.NewClientId = cboClientID.Text;
                    req22.NewInvestorType = cboTradingAccount.Text;
                    req22.NewTradeLimit = "0";
                    req22.NewOverLimit = "0";
                    req22.Liquidity = liquidity;
                    req22.CurrentRatio = valueExcess.ToString(CultureInfo.InvariantCulture);
                    // Counter is the split count as typed. TotalCounterSplit is the zero-based
                    // index of this part.
                    req22.Counter = txtSplitTime.Text;
                    req22.TotalCounterSplit = Convert.ToString(iii++, CultureInfo.InvariantCulture);
                    req22.OldLot = txtLot.Value.ToString();
                    req22.PrevOrderId = "0";
                    req22.ComplianceID = compID;
                    req22.HandleInst = "2";
                    req22.OrderIdInduk = "0";
                    req22.Persentase = "0";
                    // Sending is blocked before the first part goes out, so the next click waits
                    // for OnOrderSaveData.
                    _boolsavebuyData = false;
                    Program.AllComm.SendDataRT(_RTframing.CreateFrame(req22, 0));
                    // The request is recorded in the dataset after it has been framed and sent.
                    Program.DSetTALRANIA.AddDataOrder(req22);
                }
            }

            // This is raised after the loop even when no part was positive and nothing was sent.
            if (OnBuySendClick != null)
                OnBuySendClick(this, new EventArgs());
        }

        private void chkBasket_CheckedChanged(object sender, EventArgs e)
        {
            // A send time is only offered for baskets. Unchecking the basket also unchecks the
            // send time, which hides the time picker.
            chkSendingTime.Visible = chkBasket.Checked;
            if (!chkBasket.Checked)
                chkSendingTime.Checked = false;
        }
      
        private void chkSendingTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpTime.Visible = chkSendingTime.Checked;
            if (!chkSendingTime.Checked)
                dtpTime.Text = "00:00:00";
        }

        private void optSplitNormal_Click(object sender, EventArgs e)
        {
            // Normal split ignores the range, so both ends are fixed at 1 and locked.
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
            // The random range defaults to 1 through the whole lot.
            txtTo.Text = Convert.ToDouble(txtLot.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        static void show_warming_message_box(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        #endregion

        #region Customized Control

        /// <summary>
        /// Asks for no limit while the client combo is missing or has no selection.
        /// </summary>
        private void cboClientIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (cboClientID == null)
                return;

            if (cboClientID.SelectedIndex < 0)
                return;

            requestBalanceLimit();
        }

        private void cboBoardIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Board ID and board name lists share indices and mirror each other's selection.
            cboBoardName.SelectedIndex = cboBoardID.SelectedIndex;
        }

        private void cboBoardNameS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboBoardID.SelectedIndex = cboBoardName.SelectedIndex;
        }

        public void cboStockID_Enter()
        {
            // Selects the whole code so that typing replaces it.
            txtStockID.Select(0, txtStockID.Text.Length);
            txtStockID.Focus();
        }

        private void txtPriceS_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter again when a box selects itself before its focus has settled.
            if (!Program.OnMono) txtPrice.Select();
            _priceFocus = true;
            _lotFocus = false;
        }

        /// <summary>
        /// Keeps amount = lot × price × lot size: 5 lots at 1,250 with 100 shares per lot give
        /// 625,000. Empty text becomes "0", and a negative price is reset to "0".
        /// </summary>
        private void txtPriceS_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPrice.Text))
                txtPrice.Text = "0";
            double price = 0;
            double lot = 0;
            // These parses use the current culture, unlike the invariant conversions in the send
            // path.
            Double.TryParse(txtPrice.Value.ToString(), out price);
            if (price < 0) txtPrice.Text = "0";
            Double.TryParse(txtLot.Value.ToString(), out lot);
            txtAmount.Text = (lot * price * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        private void txtLotS_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLot.Text))
                txtLot.Text = "0";
            double lot = 0;
            double price = 0;

            Double.TryParse(txtLot.Value.ToString(), out lot);
            if (lot < 0) txtLot.Text = "0";
            Double.TryParse(txtPrice.Value.ToString(), out price);


            // Volume is the lot count in shares, so 5 lots × 100 gives 500.
            txtVolume.Text = (lot * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
            txtAmount.Text = (lot * price * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        private void cboClientNameS_DropDown(object sender, EventArgs e)
        {
            if (cboClientName == null)
                return;

            // The name combo sits as a narrow button beside the ID combo. It widens to 300 only
            // while its list is open.
            cboClientName.Width = 300;
            cboClientName.BringToFront();

        }

        private void cboClientNameS_DropDownClosed(object sender, EventArgs e)
        {
            if (cboClientName == null)
                return;
            cboClientName.Width = 25;
            cboClientName.SendToBack();
        }

        private void btnAddOrderRGBuy_Leave(object sender, EventArgs e)
        {
            btnAddOrderRGBuy.BackColor = DefaultBackColor;
        }

        private void btnAddOrderRGBuy_Enter(object sender, EventArgs e)
        {
            btnAddOrderRGBuy.BackColor = Color.BlueViolet;
        }

        private void cboClientNameS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClientName == null)
                return;

            // Picking a name selects the client ID at the same index, so both combos must list
            // clients in the same order.
            cboClientID.SelectedIndex = cboClientName.SelectedIndex;
        }

        private void OrderBuyMini_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // While visible, the host's combos are moved in and wired. When hidden, they are
            // unwired and removed, so they drive this panel only while it is shown.
            if (cboClientID != null)
            {
                if (Visible)
                {
                    cboClientID.Left = 70;
                    cboClientID.Top = 3;
                    cboClientID.Width = 180;
                    // Adding the combo here takes it out of its previous parent, since a control
                    // has one parent.
                    Controls.Add(cboClientID);
                    cboClientID.BringToFront();
                    cboClientID.SelectedIndexChanged += cboClientIDS_SelectedIndexChanged;
                }
                else
                {
                    cboClientID.SelectedIndexChanged -= cboClientIDS_SelectedIndexChanged;
                    Controls.Remove(cboClientID);
                }
            }
            if (cboClientName != null)
            {
                if (Visible)
                {
                    cboClientName.Left = 176;
                    cboClientName.Top = 3;
                    cboClientName.Width = 25;
                    Controls.Add(cboClientName);
                    cboClientName.BringToFront();
                    cboClientName.SelectedIndexChanged += cboClientNameS_SelectedIndexChanged;
                    cboClientName.DropDownClosed += cboClientNameS_DropDownClosed;
                    cboClientName.DropDown += cboClientNameS_DropDown;
                }
                else
                {
                    cboClientName.SelectedIndexChanged -= cboClientNameS_SelectedIndexChanged;
                    cboClientName.DropDownClosed -= cboClientNameS_DropDownClosed;
                    cboClientName.DropDown -= cboClientNameS_DropDown;
                    Controls.Remove(cboClientName);
                }
            }
        }

        public void ClientIDChange(string ClientID)
        {
            // Asks for the limit of whichever client the combo currently has selected.
            this.cboClientIDS_SelectedIndexChanged(new object(), new System.EventArgs());
        }

        private void txtPriceS_Leave(object sender, EventArgs e)
        {
            _priceFocus = false;
            // Leaving price or lot asks for the limit again.
            requestBalanceLimit(); 
        }

        private void txtLotS_Leave(object sender, EventArgs e)
        {
            _lotFocus = false;
            requestBalanceLimit(); 
        }

        /// <summary>
        /// Up/Down step the focused box: price by one fraction through PriceFraksi, and lot by one,
        /// never going below 0. With neither box focused, Up and Down move focus backward or
        /// forward like Shift+Tab and Tab.
        /// </summary>
        private void OrderBuy_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (_priceFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtPrice.Text);
                        txtPrice.Text = PriceFraksi.PriceUp(num);
                    }
                    else if (_lotFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtLot.Text);
                        num++;
                        txtLot.Text = num.ToString("#,##0");
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send("+{TAB}");
                    }
                    break;
                case Keys.Down:
                    if (_priceFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtPrice.Text);
                        txtPrice.Text = PriceFraksi.PriceDown(num);
                    }
                    else if (_lotFocus)
                    {
                        var num = Program.AppFrmMain.doubletryparse(txtLot.Text);
                        if (num > 0)
                            num--;
                        txtLot.Text = num.ToString("#,##0");
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                    break;
            }
        }

        private void OrderBuy_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the order once lot and price are both positive. Otherwise it moves on
            // from the focused box when that box's value is positive. The conversions here use the
            // current culture.
            if (e.KeyCode == Keys.Return)
            {
                var lot = System.Convert.ToDouble(txtLot.Text);
                var price = System.Convert.ToDouble(txtPrice.Text);
                if (lot > 0 && price > 0)
                {
                    BtnAddOrderRGBuyClick(sender, new EventArgs());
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
            // As with price, the self-select is left out on Mono.
            if (!Program.OnMono) txtLot.Select();
            _lotFocus = true;
            _priceFocus = false;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private CheckBox chkSendingTime;
        private DateTimePicker dtpTime;
        private CheckBox chkBasket;
        private GroupBox gbExpired;
        private RadioButton optGoodTillCancel;
        private RadioButton optDayOrder;
        private RadioButton optSession;
        private Label label25;
        private ComboBox cboBoardName;
        private ComboBox cboTradingAccount;
        private ComboBox cboBoardID;
        private Label label28;
        private Label label29;
        private Label label31;
        private Label label32;
        private Label label33;
        private Button btnAddOrderRGBuy;
        private TextBox lblOverLimit;
        private Label label7;
        private TextBox lblOrderStatus;
        private Label label16;
        private CheckBox chkConfirm;
        private TextBox textBox6;
        private Label label20;
        private NumericEditBox txtVolume;
        private RadioButton optSplitNormal;
        private RadioButton optSplitRandom;
        private Label label23;
        private TextBox txtSplitTime;
        private Label label22;
        private TextBox txtFrom;
        private Label label8;
        private TextBox txtTo;
        private GroupBox groupBox8;
        private NumericEditBox txtAmount;
        public NumericEditBox txtPrice;
        public NumericEditBox txtLot;
        private NumericEditBox txtTradingLimit;
        private Label lbl_TradingLimit;
        private GroupBox groupBox1;
        private TextBoxStock txtStockID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the panel. Many controls are hidden, yet their values (board name, investor
        /// type, status, over-limit, split settings) still feed the send path.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSendingTime = new CheckBox();
            this.chkBasket = new CheckBox();
            this.dtpTime = new DateTimePicker();
            this.gbExpired = new GroupBox();
            this.optDayOrder = new RadioButton();
            this.optSession = new RadioButton();
            this.optGoodTillCancel = new RadioButton();
            this.txtAmount = new NumericEditBox();
            this.txtPrice = new NumericEditBox();
            this.btnAddOrderRGBuy = new Button();
            this.txtLot = new NumericEditBox();
            this.label25 = new Label();
            this.cboBoardID = new ComboBox();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.txtVolume = new NumericEditBox();
            this.cboBoardName = new ComboBox();
            this.textBox6 = new TextBox();
            this.label20 = new Label();
            this.cboTradingAccount = new ComboBox();
            this.lblOverLimit = new TextBox();
            this.label7 = new Label();
            this.lblOrderStatus = new TextBox();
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
            this.txtStockID = new TextBoxStock();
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
            this.gbExpired.Controls.Add(this.optDayOrder);
            this.gbExpired.Controls.Add(this.optSession);
            this.gbExpired.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbExpired.ForeColor = Color.WhiteSmoke;
            this.gbExpired.Location = new Point(70, 150);
            this.gbExpired.Name = "gbExpired";
            this.gbExpired.Size = new Size(180, 50);
            this.gbExpired.TabIndex = 11;
            this.gbExpired.TabStop = false;
            this.gbExpired.Text = "Expire";
            // 
            // optDayOrder
            // 
            this.optDayOrder.AutoSize = true;
            this.optDayOrder.Checked = true;
            this.optDayOrder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optDayOrder.ForeColor = Color.WhiteSmoke;
            this.optDayOrder.Location = new Point(20, 20);
            this.optDayOrder.Name = "optDayOrder";
            this.optDayOrder.Size = new Size(73, 17);
            this.optDayOrder.TabIndex = 1;
            this.optDayOrder.TabStop = true;
            this.optDayOrder.Text = "Day Order";
            this.optDayOrder.UseVisualStyleBackColor = true;
            // 
            // optSession
            // 
            this.optSession.AutoSize = true;
            this.optSession.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optSession.ForeColor = Color.WhiteSmoke;
            this.optSession.Location = new Point(100, 20);
            this.optSession.Name = "optSession";
            this.optSession.Size = new Size(62, 17);
            this.optSession.TabIndex = 2;
            this.optSession.Text = "Session";
            this.optSession.UseVisualStyleBackColor = true;
            // 
            // optGoodTillCancel
            // 
            this.optGoodTillCancel.AutoSize = true;
            this.optGoodTillCancel.Enabled = false;
            this.optGoodTillCancel.Location = new Point(627, 275);
            this.optGoodTillCancel.Name = "optGoodTillCancel";
            this.optGoodTillCancel.Size = new Size(103, 17);
            this.optGoodTillCancel.TabIndex = 1;
            this.optGoodTillCancel.Text = "Good Til&l Cancel";
            this.optGoodTillCancel.UseVisualStyleBackColor = true;
            this.optGoodTillCancel.Visible = false;
            // 
            // txtAmount
            // 
            this.txtAmount.DecimalDigits = 0;
            this.txtAmount.Enabled = false;
            this.txtAmount.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.ForeColor = Color.Black;
            this.txtAmount.Location = new Point(70, 103);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(180, 22);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "0";
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalDigits = 0;
            this.txtPrice.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = Color.Black;
            this.txtPrice.Location = new Point(70, 55);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(180, 22);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Text = "0";
            this.txtPrice.TextChanged += new EventHandler(this.txtPriceS_TextChanged);
            this.txtPrice.Enter += new EventHandler(this.txtPriceS_Enter);
            this.txtPrice.KeyDown += new KeyEventHandler(this.OrderBuy_KeyDown);
            this.txtPrice.KeyUp += new KeyEventHandler(this.OrderBuy_KeyUp);
            this.txtPrice.Leave += new EventHandler(this.txtPriceS_Leave);
            // 
            // btnAddOrderRGBuy
            // 
            this.btnAddOrderRGBuy.BackColor = SystemColors.Control;
            this.btnAddOrderRGBuy.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnAddOrderRGBuy.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnAddOrderRGBuy.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddOrderRGBuy.ForeColor = Color.Black;
            this.btnAddOrderRGBuy.Location = new Point(130, 220);
            this.btnAddOrderRGBuy.Name = "btnAddOrderRGBuy";
            this.btnAddOrderRGBuy.Size = new Size(120, 35);
            this.btnAddOrderRGBuy.TabIndex = 6;
            this.btnAddOrderRGBuy.Text = "BUY";
            this.btnAddOrderRGBuy.UseVisualStyleBackColor = false;
            this.btnAddOrderRGBuy.Click += new EventHandler(this.BtnAddOrderRGBuyClick);
            this.btnAddOrderRGBuy.Enter += new EventHandler(this.btnAddOrderRGBuy_Enter);
            this.btnAddOrderRGBuy.Leave += new EventHandler(this.btnAddOrderRGBuy_Leave);
            // 
            // txtLot
            // 
            this.txtLot.DecimalDigits = 0;
            this.txtLot.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.ForeColor = Color.Black;
            this.txtLot.Location = new Point(70, 79);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new Size(129, 22);
            this.txtLot.TabIndex = 3;
            this.txtLot.Text = "0";
            this.txtLot.TextChanged += new EventHandler(this.txtLotS_TextChanged);
            this.txtLot.Enter += new EventHandler(this.txtLotS_Enter);
            this.txtLot.KeyDown += new KeyEventHandler(this.OrderBuy_KeyDown);
            this.txtLot.KeyUp += new KeyEventHandler(this.OrderBuy_KeyUp);
            this.txtLot.Leave += new EventHandler(this.txtLotS_Leave);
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
            this.label25.Text = "Limit";
            // 
            // cboBoardID
            // 
            this.cboBoardID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBoardID.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBoardID.DropDownStyle = ComboBoxStyle.Simple;
            this.cboBoardID.Enabled = false;
            this.cboBoardID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboBoardID.ForeColor = Color.Black;
            this.cboBoardID.FormattingEnabled = true;
            this.cboBoardID.Location = new Point(70, 30);
            this.cboBoardID.Name = "cboBoardID";
            this.cboBoardID.Size = new Size(53, 22);
            this.cboBoardID.TabIndex = 0;
            this.cboBoardID.TabStop = false;
            this.cboBoardID.SelectedIndexChanged += new EventHandler(this.cboBoardIDS_SelectedIndexChanged);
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
            // txtVolume
            // 
            this.txtVolume.Location = new Point(469, 135);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new Size(118, 20);
            this.txtVolume.TabIndex = 9;
            this.txtVolume.TabStop = false;
            this.txtVolume.Visible = false;
            // 
            // cboBoardName
            // 
            this.cboBoardName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBoardName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBoardName.DisplayMember = "BoardName";
            this.cboBoardName.FormattingEnabled = true;
            this.cboBoardName.Location = new Point(469, 275);
            this.cboBoardName.Name = "cboBoardName";
            this.cboBoardName.Size = new Size(95, 21);
            this.cboBoardName.TabIndex = 7;
            this.cboBoardName.TabStop = false;
            this.cboBoardName.ValueMember = "BoardName";
            this.cboBoardName.Visible = false;
            this.cboBoardName.SelectedIndexChanged += new EventHandler(this.cboBoardNameS_SelectedIndexChanged);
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
            // cboTradingAccount
            // 
            this.cboTradingAccount.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboTradingAccount.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboTradingAccount.FormattingEnabled = true;
            this.cboTradingAccount.Items.AddRange(new object[] {
            "I",
            "A"});
            this.cboTradingAccount.Location = new Point(577, 275);
            this.cboTradingAccount.Name = "cboTradingAccount";
            this.cboTradingAccount.Size = new Size(38, 21);
            this.cboTradingAccount.TabIndex = 8;
            this.cboTradingAccount.Text = "I";
            this.cboTradingAccount.Visible = false;
            // 
            // lblOverLimit
            // 
            this.lblOverLimit.BackColor = Color.Black;
            this.lblOverLimit.BorderStyle = BorderStyle.FixedSingle;
            this.lblOverLimit.ForeColor = Color.White;
            this.lblOverLimit.Location = new Point(729, 59);
            this.lblOverLimit.Name = "lblOverLimit";
            this.lblOverLimit.ReadOnly = true;
            this.lblOverLimit.Size = new Size(38, 20);
            this.lblOverLimit.TabIndex = 138;
            this.lblOverLimit.TabStop = false;
            this.lblOverLimit.Text = "N";
            this.lblOverLimit.TextAlign = HorizontalAlignment.Center;
            this.lblOverLimit.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(684, 61);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 13);
            this.label7.TabIndex = 137;
            this.label7.Text = "OverLimit";
            this.label7.Visible = false;
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.BackColor = Color.Black;
            this.lblOrderStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderStatus.Cursor = Cursors.Default;
            this.lblOrderStatus.ForeColor = Color.White;
            this.lblOrderStatus.Location = new Point(729, 33);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.ReadOnly = true;
            this.lblOrderStatus.Size = new Size(38, 20);
            this.lblOrderStatus.TabIndex = 136;
            this.lblOrderStatus.TabStop = false;
            this.lblOrderStatus.Text = "o";
            this.lblOrderStatus.TextAlign = HorizontalAlignment.Center;
            this.lblOrderStatus.Visible = false;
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
            this.txtTradingLimit.Location = new Point(70, 127);
            this.txtTradingLimit.Name = "txtTradingLimit";
            this.txtTradingLimit.Size = new Size(180, 22);
            this.txtTradingLimit.TabIndex = 5;
            this.txtTradingLimit.TabStop = false;
            this.txtTradingLimit.Text = "0";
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
            // txtStockID
            // 
            this.txtStockID.CharacterCasing = CharacterCasing.Upper;
            this.txtStockID.Code = "";
            this.txtStockID.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.txtStockID.IsAutoComplete = false;
            this.txtStockID.IsChange = false;
            this.txtStockID.ItemsBackColor = Color.FromArgb(40, 47, 57);
            this.txtStockID.ItemsBackColorSelected = Color.FromArgb(50, 60, 73);
            this.txtStockID.ItemsBackLastColor = Color.FromArgb(69, 75, 84);
            this.txtStockID.ItemsForeColor = Color.WhiteSmoke;
            this.txtStockID.ItemsForeColorSelected = SystemColors.Highlight;
            this.txtStockID.ItemWidth = 250;
            this.txtStockID.Location = new Point(124, 31);
            this.txtStockID.MaxItem = 8;
            this.txtStockID.Name = "txtStockID";
            this.txtStockID.SelectedIndex = -1;
            this.txtStockID.Size = new Size(126, 22);
            this.txtStockID.StockName = "";
            this.txtStockID.TabIndex = 142;
            this.txtStockID.Value = "";
            this.txtStockID.OnSelectedIndexChanged += new EventHandler<EventArgs>(this.txtStockIDS_OnSelectedIndexChanged);
            // 
            // OrderBuyMini
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(226, 40, 27);
            this.Controls.Add(this.txtStockID);
            this.Controls.Add(this.gbExpired);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtTradingLimit);
            this.Controls.Add(this.lbl_TradingLimit);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.optGoodTillCancel);
            this.Controls.Add(this.txtVolume);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblOverLimit);
            this.Controls.Add(this.btnAddOrderRGBuy);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.lblOrderStatus);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chkConfirm);
            this.Controls.Add(this.cboBoardID);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.cboTradingAccount);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.cboBoardName);
            this.ForeColor = Color.WhiteSmoke;
            this.Name = "OrderBuyMini";
            this.Size = new Size(260, 260);
            this.Load += new EventHandler(this.OrderBuyMini_Load);
            this.VisibleChanged += new EventHandler(this.OrderBuyMini_VisibleChanged);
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
