/*
 * Lets a user change the price or lot count of an existing sell order and sends that amendment to
 * the remote trading service. SetFilterCondition copies the chosen order into a read-only
 * current-order group and an editable amendment group, fixes the lot size, and requests the
 * client's stock balance and, for one client category, a sell trade limit. Those answers come back
 * through data set events, which refresh the balance boxes and the tradingLimitSell field. On
 * Amend or Enter, InitSavingAS validates the edit into _ammendS, and BtnAmmendSClick builds an
 * RTOrderSaveDataRequest from the order row and the boxes, sets the local row's status to A, then
 * frames and sends the request.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using static TALRANIA.Net.Data.S21DSet;
using TALRANIA.ProtocolFraming.RemoteTrading;
namespace TALRANIA.Net.CustomizedControl
{
    public partial class OrderAmmendSell : UserControl
    {
        /// <summary>
        /// ClientCategory is set by requestBalanceLimit from the client row and picks which limit
        /// check InitSavingAS runs; currentOrderID is set by SetFilterCondition and read again on
        /// Enter and on submit.
        /// </summary>
        string ClientCategory = "", currentOrderID;
        RemoteTradingFraming _RTframing = new RemoteTradingFraming();
        /// <summary>
        /// Shares per lot for the loaded order; it must be set by SetFilterCondition before any
        /// lot, volume or balance arithmetic, since every conversion multiplies or divides by it.
        /// </summary>
        double lotSize;
        /// <summary>
        /// Result of the last InitSavingAS run; IsSave stays false unless every validation step
        /// passed.
        /// </summary>
        AmmendVar _ammendS;
        /// <summary>
        /// Track which edit box has focus, set by the Enter and Leave handlers, so the Up, Down and
        /// Enter keys know whether to change the price, change the lots or move focus.
        /// </summary>
        bool _lotFocus, _priceFocus;
        /// <summary>
        /// Sell limit left for this amendment, recomputed each time a trade limit event for the
        /// selected client arrives; it is only read for BYORDER2 clients.
        /// </summary>
        double tradingLimitSell;
        public OrderAmmendSell()
        {
            InitializeComponent();
        }
        //#AmmendS
        private void OrderAmmendSell_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            OrderAmmendSellLoad();
        }
        private void pnlAmmendS_Enter(object sender, EventArgs e)
        {
            // Focus moves to the price box only when the loaded order exists and is a sell order.
            var row = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
            if (row == null) return;
            if (row.BuySell != "S") return;
            // Mono raises the panel's Enter again inside a Select of its box, before its focus has settled.
            if (!Program.OnMono) txtPriceNewAS.Select();
        }
        public void BtnAmmendSClick(object sender, EventArgs e)
        {
            // Requests the stock balance and limit again for the client shown before validating,
            // so the figures are refreshed for that client.
            cboClientIDNewAS_SelectedIndexChanged(sender, e);
            InitSavingAS();
            // Nothing is built or sent when InitSavingAS returned early; it has already shown its
            // message.
            if (_ammendS.IsSave)
            {
                RTOrderSaveDataRequest OrderAmmendSell;
                // A client with no row in the local client table reads as an empty row.
                ClientRow rClient = S21DSet.Helper.Client.GetByClientID(cboClientIDNewAS.Text) ?? Program.DSetTALRANIA.Client.NewClientRow();
                ClientRow row = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDNewAS.Text);
                // Fixed fallback compliance ID, used when the client has no row in the local
                // client table.
                string clientCompliance = "123456789054321";
                if (row != null)
                    clientCompliance = row.ComplianceID;
                //
                if (Program.IsConfimOrder)
                {
                    var msg = "AMEND\r" +
                              "STOCKID : " + txtStockIDNewAS.Text + "\r" +
                              "PRICE   : " + txtPriceNewAS.Text + "\r" +
                              "LOT     : " + txtLotNewAS.Text;
                    const string caption = "Confirmation";
                    const MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    const MessageBoxIcon icon = MessageBoxIcon.Question;
                    const MessageBoxDefaultButton defaultBtn = MessageBoxDefaultButton.Button2;
                    // Answering No leaves the method before anything is sent, and also skips the
                    // Escape keystroke sent at the end.
                    if (MessageBox.Show(msg, caption, buttons, icon, defaultBtn, MessageBoxOptions.RightAlign) == DialogResult.No) return;
                }
                var currentOrder = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);

                OrderAmmendSell = new RTOrderSaveDataRequest();
                OrderAmmendSell.OrderId = currentOrder.OrderID;
                // Each amendment takes the next client order number from the shared counter and
                // then increments it, so two submissions never reuse a number.
                OrderAmmendSell.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
                OrderAmmendSell.MarketOrderId = currentOrder.MarketOrderID;
                OrderAmmendSell.OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                OrderAmmendSell.MarketId = currentOrder.MarketID;
                OrderAmmendSell.BoardId = txtBoardAS.Text;
                OrderAmmendSell.BrokerId = txtCounterpartAS.Text;
                OrderAmmendSell.BuySell = "S";
                OrderAmmendSell.OrderType = currentOrder.OrderType;
                // The expiry comes from the amendment group's radio buttons, which
                // SetFilterCondition set to match the original order and which are disabled, so in
                // practice the original expiry is resent.
                var expireValue = Program.AppFrmMain.GetOrderExpire(optDayOrderNewAS, optSessionNewAS, optGoodTillCancelNewAS, false, txtBoardNewAS.Text, txtStockIDNewAS.Text);
                OrderAmmendSell.OrderExpire = expireValue;
                OrderAmmendSell.ExpireTime = Program.AppFrmMain.GetExpireTime(expireValue, "");
                OrderAmmendSell.StockId = txtStockIDAS.Text;
                // A stock code containing -W in any case, such as abcd-w, is sent with type WR;
                // every other code is sent as RG.
                OrderAmmendSell.StockType = txtStockIDAS.Text.ToUpper().Contains("-W") ? "WR" : "RG";
                OrderAmmendSell.StockOptionId = "";
                OrderAmmendSell.Scriptless = "1";
                OrderAmmendSell.LotInShare = lotSize.ToString();
                OrderAmmendSell.Advertisement = "0";
                OrderAmmendSell.ClientId = cboClientIDNewAS.Text;
                OrderAmmendSell.InvestorType = currentOrder.Nationality;
                OrderAmmendSell.CurrencyId = "IDR";
                OrderAmmendSell.CounterpartUserId = "";
                OrderAmmendSell.CounterpartInvestorType = "";
                // Price and lot are sent as whole numbers with thousands separators in invariant
                // culture; for example a price of 1500 becomes 1,500.
                OrderAmmendSell.OrderPrice = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
                OrderAmmendSell.OrderLot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
                OrderAmmendSell.BasketOrder = _ammendS.BasketOrder;
                OrderAmmendSell.BasketSendTime = "00:00:00";
                // OrderStatus, SaveStatus and BasketOrder all come from InitSavingAS and depend on
                // whether the current status is B.
                OrderAmmendSell.OrderStatus = _ammendS.OrderStatus;
                OrderAmmendSell.TradeLimit = "0";
                OrderAmmendSell.StockBalance = txtStockBalanceNewAS.Text;
                OrderAmmendSell.OverLimit = "0";
                OrderAmmendSell.Short = txtShortNewAS.Text == "Y" ? "1" : "0";
                OrderAmmendSell.ClientOfficeId = rClient.OfficeID;
                OrderAmmendSell.SalesId = rClient.SalesPersonID;
                OrderAmmendSell.DealerId = rClient.DealerID;
                OrderAmmendSell.ControllerId = rClient.ControllerID;
                OrderAmmendSell.DoneVolume = _ammendS.DoneVolume;
                OrderAmmendSell.EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                OrderAmmendSell.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
                OrderAmmendSell.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
                OrderAmmendSell.SaveStatus = _ammendS.SaveStatus;
                OrderAmmendSell.UserId = Program.DSetTALRANIA.LoginData.UserId;
                OrderAmmendSell.NewClientId = cboClientIDNewAS.Text;
                OrderAmmendSell.NewInvestorType = rClient.Nationality;
                OrderAmmendSell.NewTradeLimit = "0";
                OrderAmmendSell.NewOverLimit = "0";
                OrderAmmendSell.Liquidity = S21DSet.Helper.Stock.GetByStockID(txtStockIDNewAS.Text).Liquidity;
                OrderAmmendSell.CurrentRatio = "0";
                OrderAmmendSell.Counter = "0";
                OrderAmmendSell.TotalCounterSplit = "1";
                // The lot before the amendment travels with the new lot, so the receiver can see
                // both.
                OrderAmmendSell.OldLot = txtLotAS.Value.ToString();
                OrderAmmendSell.PrevOrderId = currentOrder.OrderID;
                OrderAmmendSell.ComplianceID = clientCompliance;
                OrderAmmendSell.HandleInst = "2";
                OrderAmmendSell.OrderIdInduk = "0";
                OrderAmmendSell.Persentase = "0";
                // The local order row is marked A and its changes accepted before the frame is
                // sent, so the order grids show the amendment at once, even before any reply
                // arrives.
                currentOrder.OrderStatus = "A";
                currentOrder.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                Program.DSetTALRANIA.Order.AcceptChanges();
                byte[] data = _RTframing.CreateFrame(OrderAmmendSell, 0);
                Program.AllComm.SendDataRT(data);
                Program.DSetTALRANIA.AddDataOrder(OrderAmmendSell);
            }
            // The Escape keystroke goes to whichever control has focus once the amendment has been
            // sent.
            if (_ammendS.IsSave)
                SendKeys.Send("{ESC}");
        }
        private void InitSavingAS()
        {
            var isSave = false;
            var s = "";
            var status = "";
            var b = "0";
            var c = "";
            // _ammendS is reset to a not-saving value first, so each early return below leaves
            // IsSave false.
            _ammendS = new AmmendVar(isSave, s, status, c, b);
            if (txtPriceNewAS.Value.ToString() == "0")
            {
                Program.AppFrmMain.ShowValidasiMessage("Data invalid!");
                return;
            }
            //-----check attribut-----
            if (txtPriceAS.Value.ToString() == txtPriceNewAS.Value.ToString() && txtLotAS.Value.ToString() == txtLotNewAS.Value.ToString())
            {
                Program.AppFrmMain.ShowValidasiMessage("Ammend batal! Tidak ada perubahan data!");
                return;
            }
            //-----check limit-----
            if (ClientCategory == "BYORDER2")
            {
                if (Convert.ToDouble(txtAmountNewAS.Text) > tradingLimitSell)
                {
                    Program.AppFrmMain.ShowValidasiMessage("Short Sell, Order Canceled!");
                    return;
                }
            }
            else if (Program.AppFrmMain.doubletryparse(txtVolumeNewAS.Text) - Program.AppFrmMain.doubletryparse(txtDoneAS.Text) > Convert.ToDouble(txtStockBalanceNewAS.Text, CultureInfo.InvariantCulture))
            {
                // A controller user is asked whether to go on; Yes clears the short flag to N and
                // the amendment proceeds. Any other user gets Y, which refuses it below.
                if (Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController == "1")
                {
                    if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No) return;
                    txtShortNewAS.Text = "N";
                }
                else
                {
                    txtShortNewAS.Text = "Y";
                }
            }
            else
            {
                txtShortNewAS.Text = "N";
            }
            // A short flag of Y marks the new status R and stops without saving.
            if (txtShortNewAS.Text == "Y")
            {
                txtStatusNewAS.Text = "R";
                status = "R";
                Program.AppFrmMain.ShowValidasiMessage("Short Sell, Order Canceled!");
                return;
            }

            // A current status of B in either case keeps that status, sends basket flag 1 and save
            // status a; any other status sends basket flag 0, save status A and order status a.
            if (txtStatusAS.Text.ToUpper() == "B")
            {
                c = "1";
                s = "a";
                status = txtStatusAS.Text;
                txtStatusAS.Text = txtStatusAS.Text;
            }
            else
            {
                c = "0";
                s = "A";
                status = "a";
                txtStatusAS.Text = "a";
            }

            // Done volume is taken from the amendment group when it holds text; otherwise it stays
            // 0.
            if (!string.IsNullOrEmpty(txtDoneNewAS.Text))
            {
                b = txtDoneNewAS.Value.ToString();
            }

            isSave = true;
            _ammendS = new AmmendVar(isSave, s, status, c, b);
        }
        private void OrderAmmendSellLoad()
        {
            try
            {
                // The client combo lists every row of the shared client table, shown by ClientID.
                bsClientS.DataSource = Program.DSetTALRANIA.Client;
                cboClientIDNewAS.DataSource = bsClientS;
                cboClientIDNewAS.DisplayMember = "ClientID";

                // These subscriptions last until DestroyEvents removes them; until then the data
                // set keeps a reference to this control.
                Program.DSetTALRANIA.OnTradeLimitSellLastData += DSetTALRANIA_OnTradeLimitSellLastData;
                Program.DSetTALRANIA.OnStockBalanceData += DSetTALRANIA_OnStockBalanceData;

                var path = Program.LayoutsPath + "OrderBook.gxl";
                // A saved order book layout is applied only when its file exists.
                if (File.Exists(path))
                    cOrderBook.OrderBookLayout = path;
            }
            catch (System.NullReferenceException) { }
            catch (System.ArgumentNullException) { }
            catch (System.ArgumentException) { }
            catch { throw; }

            // Subscribed outside the try so theme colouring is hooked up even when the binding
            // above threw one of the swallowed exceptions.
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            SetColor();
        }
        private void SetColor()
        {
            ColoringGridEx.OrderBookColor(cOrderBook.GridEXAdvOrderBook);
        }
        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        /// <summary>
        /// Undoes each subscription made in OrderAmmendSellLoad and saves the order book layout;
        /// the owner must call it when this control is done with.
        /// </summary>
        public void DestroyEvents()
        {
            Program.DSetTALRANIA.OnTradeLimitSellLastData -= DSetTALRANIA_OnTradeLimitSellLastData;
            Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;

            cOrderBook.SaveLayout();
            cOrderBook.DestroyEvents();
        }
        private void DSetTALRANIA_OnTradeLimitSellLastData(object sender, TradeLimitDataEventArgs e)
        {
            try
            {
                if (e == null) return;
                // Events for any client other than the one selected, compared trimmed and
                // case-insensitively, are ignored.
                if (e.ClientID.ToUpper().Trim() != cboClientIDNewAS.Text.Trim().ToUpper()) return;
                double price = 0;
                double done = 0;
                double c = e.TradeLimit;
                double.TryParse(txtDoneAS.Text, out done);
                double.TryParse(txtPriceAS.Text, out price);
                done = done * price;
                price = 0;
                double.TryParse(txtAmountAS.Text, out price);
                // Limit = reported limit + current amount - done shares × current price; for
                // example 10,000,000 + 5,000,000 - 1,000 × 500 = 14,500,000.
                tradingLimitSell = c + price - done;
            }
            catch { }
        }
        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            try
            {
                if (e == null) return;
                // Only a balance for the selected client and the loaded stock is applied.
                if (e.ClientID.ToUpper().Trim() != cboClientIDNewAS.Text.Trim().ToUpper()) return;
                if (e.StockID.ToUpper().Trim() != txtStockIDNewAS.Text.Trim().ToUpper()) return;
                double b = 0;
                double volume = 0;
                double done = 0;
                double.TryParse(e.Balance, out b);
                double.TryParse(txtVolumeAS.Text, out volume);
                double.TryParse(txtDoneAS.Text, out done);
                // The order's own open shares are added back, since amending it frees them:
                // balance 2000, volume 1000, done 200 gives 2800 shares, or 28 lots at 100 shares
                // per lot, rounded down.
                txtStockBalanceNewAS.Text = (b + volume - done).ToString("N0");
                txtStockBalanceLotNewAS.Text = (Math.Floor((b + volume - done) / lotSize)).ToString("N0");
            }
            catch { }
        }
        private void txtLotNewAS_TextChanged(object sender, EventArgs e)
        {
            // An emptied box is reset to 0 so the conversions below always get a number.
            if (string.IsNullOrEmpty(txtLotNewAS.Text)) txtLotNewAS.Text = "0";
            var lot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture);
            if (lot < 0) txtLotNewAS.Text = "0";
            var price = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture);
            // Volume = lots × lot size and amount = lots × price × lot size; 5 lots at 250 with
            // 100 shares per lot gives 500 shares and 125,000.
            txtVolumeNewAS.Value = (lot * lotSize).ToString();
            txtAmountNewAS.Value = (lot * price * lotSize).ToString(CultureInfo.InvariantCulture);
        }
        private void txtPriceNewAS_TextChanged(object sender, EventArgs e)
        {
            // Same reset as for the lot box; only the amount depends on the price.
            if (string.IsNullOrEmpty(txtPriceNewAS.Text)) txtPriceNewAS.Text = "0";
            var price = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture);
            if (price < 0) txtPriceNewAS.Text = "0";
            var lot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture);
            txtAmountNewAS.Value = (lot * price * lotSize).ToString(CultureInfo.InvariantCulture);
        }
        public void SetFilterCondition(string orderId)
        {
            // The ID is stored before the lookup, so later handlers use it even when no row is
            // found.
            currentOrderID = orderId;
            var currentOrder = S21DSet.Helper.Order.GetSingleByOrderID(orderId);
            if (currentOrder == null) return;

            // LotInShare from the order row wins; when it does not parse, the stock's lot size
            // from the data set is used instead.
            if (!double.TryParse(currentOrder.LotInShare, out lotSize))
                lotSize = Program.DSetTALRANIA.GetLotSize(currentOrder.StockID);

            //current order
            txtBoardAS.Text = currentOrder.BoardID;
            txtStockIDAS.Text = currentOrder.StockID;
            txtPriceAS.Text = currentOrder.OrderPrice.ToString("N0");
            txtLotAS.Text = currentOrder.OrderLot.ToString("N0");
            txtAmountAS.Text = currentOrder.Amount.ToString("#,##0");
            txtDoneAS.Text = currentOrder.DoneVolume.ToString("#,##0");
            txtStockBalanceAS.Text = currentOrder.StockBalance;
            txtStatusAS.Text = currentOrder.OrderStatus;
            txtVolumeAS.Text = currentOrder.OrderVolume;
            txtClientIDAS.Text = currentOrder.ClientID;
            txtTradingAccountAS.Text = currentOrder.Nationality;

            // The amendment group starts as a copy of the current order, so an untouched form
            // fails the no-change check in InitSavingAS.
            txtBoardNewAS.Text = currentOrder.BoardID;
            txtStockIDNewAS.Text = currentOrder.StockID;
            txtPriceNewAS.Text = currentOrder.OrderPrice.ToString("N0");
            txtLotNewAS.Text = currentOrder.OrderLot.ToString("N0");
            txtAmountNewAS.Text = currentOrder.Amount.ToString("#,##0");
            txtDoneNewAS.Text = currentOrder.DoneVolume.ToString("#,##0");
            txtStockBalanceNewAS.Text = currentOrder.StockBalance;
            txtStatusNewAS.Text = currentOrder.OrderStatus;
            txtVolumeNewAS.Text = currentOrder.OrderVolume;
            cboClientIDNewAS.Text = currentOrder.ClientID;
            cboTradingAccountNewAS.Text = currentOrder.Nationality;

            // Expiry codes 0, S and 6 set the matching radio buttons in both groups; any other
            // code leaves them as they were.
            switch (currentOrder.OrderExpire)
            {
                case "0":
                    optDayOrderAS.Checked = true;
                    optDayOrderNewAS.Checked = true;
                    cboExpire.Text = "Day Order";
                    break;
                case "S":
                    optSessionAS.Checked = true;
                    optSessionNewAS.Checked = true;
                    cboExpire.Text = "Session";
                    break;
                case "6":
                    optGoodTillCancelAS.Checked = true;
                    optGoodTillCancelNewAS.Checked = true;
                    cboExpire.Text = "Good Till Cancel";
                    break;
                default:
                    break;
            }
            txtExpire.Text = cboExpire.Text;
            // The order book shows the stock code alone on the RG board and the code followed by
            // the board otherwise, for example ABCD on RG but ABCDNG on NG.
            cOrderBook.StockCode = txtStockIDAS.Text + (txtBoardAS.Text == "RG" ? "" : txtBoardAS.Text);
            // Starts the balance and limit requests for the loaded client.
            cboClientIDNewAS_SelectedIndexChanged(new object(), new EventArgs());
        }
        private void OrderAmmendSell_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        // With the price box focused, Up steps the price with PriceFraksi.PriceUp
                        // instead of moving focus.
                        if (_priceFocus)
                        {
                            var val = Program.AppFrmMain.doubletryparse(txtPriceNewAS.Text);
                            txtPriceNewAS.Text = PriceFraksi.PriceUp(val);
                            return;
                        }
                        if (_lotFocus)
                        {
                            var val = Program.AppFrmMain.doubletryparse(txtLotNewAS.Text);
                            val = val + 1;
                            txtLotNewAS.Text = val.ToString("#,##0");
                            return;
                        }
                        // With neither box focused, Up moves focus back one control.
                        SendKeys.Send("+{TAB}");
                        break;
                    }
                case Keys.Down:
                    {
                        if (_priceFocus)
                        {
                            var val = Program.AppFrmMain.doubletryparse(txtPriceNewAS.Text);
                            txtPriceNewAS.Text = PriceFraksi.PriceDown(val);
                            return;
                        }
                        if (_lotFocus)
                        {
                            var val = Program.AppFrmMain.doubletryparse(txtLotNewAS.Text);
                            // The lot count is only lowered while above zero, so Down stops at 0.
                            if (val > 0) val = val - 1;
                            txtLotNewAS.Text = val.ToString("#,##0");
                            return;
                        }
                        SendKeys.Send("{TAB}");
                        break;
                    }
            }
        }
        private void OrderAmmendSell_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; other keys pass through.
            if (e.KeyCode != Keys.Enter) return;
            var lot = Convert.ToDouble(txtLotNewAS.Text);
            var price = Convert.ToDouble(txtPriceNewAS.Text);
            // Enter submits once both lot and price are positive; otherwise it moves on from a
            // focused box whose own value is already positive.
            if (lot > 0 && price > 0)
            {
                BtnAmmendSClick(sender, new EventArgs());
            }
            else if (_priceFocus && price > 0)
            {
                SendKeys.Send("{TAB}");
            }
            else if (_lotFocus && lot > 0)
            {
                SendKeys.Send("{TAB}");
            }
        }
        private void requestBalanceLimit()
        {
            // The stock balance is always requested; the sell trade limit only for BYORDER2
            // clients.
            Program.RTradeComm.RequestStockBalance(cboClientIDNewAS.Text, txtStockIDNewAS.Text, txtBoardAS.Text);
            var row = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDNewAS.Text);
            if (row != null)
            {
                cboTradingAccountNewAS.Text = row.Nationality;
                ClientCategory = row.ClientCategory;
                // If the client has no local row, ClientCategory keeps its earlier value.
                if (ClientCategory == "BYORDER2")
                {
                    Program.RTradeComm.RequestTradeLimitSellClient(cboClientIDNewAS.Text);
                }
            }
        }
        private void cboClientIDNewAS_SelectedIndexChanged(object sender, EventArgs e)
        {
            requestBalanceLimit();
        }
        private void cboExpire_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Day Order and Session map to radio buttons; Good Till Cancel, set by
            // SetFilterCondition, falls through unchanged.
            switch (cboExpire.Text)
            {
                case "Day Order":
                    optDayOrderNewAS.Checked = true;
                    break;
                case "Session":
                    optSessionNewAS.Checked = true;
                    break;
                default:
                    break;
            }
        }

        //#CTRL
        private void btnClose_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void txtPriceNewAS_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter again when a box selects itself before its focus has settled.
            if (!Program.OnMono) txtPriceNewAS.Select();
            // Entering the price box clears the lot flag so the arrow keys act on only one box.
            _priceFocus = true;
            _lotFocus = false;
        }

        private void txtPriceNewAS_Leave(object sender, EventArgs e)
        {
            _priceFocus = false;
        }

        private void txtLotNewAS_Leave(object sender, EventArgs e)
        {
            _lotFocus = false;
        }

        private void txtLotNewAS_Enter(object sender, EventArgs e)
        {
            if (!Program.OnMono) txtLotNewAS.Select();
            _lotFocus = true;
            _priceFocus = false;
        }
        /// <summary>
        /// Holds the outcome of InitSavingAS: whether to send, and the save status, order status,
        /// basket flag and done volume copied into the request.
        /// </summary>
        struct AmmendVar
        {
            public bool IsSave;
            public string SaveStatus;
            public string OrderStatus;
            public string BasketOrder;
            public string DoneVolume;
            /// <summary>
            /// Argument order matches the fields: InitSavingAS passes s as the save status, status
            /// as the order status, c as the basket flag and b as the done volume.
            /// </summary>
            public AmmendVar(bool isSave, string saveStatus, string orderStatus, string basketOrder, string doneVolume)
            {
                IsSave = isSave;
                SaveStatus = saveStatus;
                OrderStatus = orderStatus;
                BasketOrder = basketOrder;
                DoneVolume = doneVolume;
            }
        }
    }
}
