/*
 * Shows one sell order picked by ID, lets the user change its price and lot count, checks the
 * change against the client's stock balance or sell trade limit, and sends an amend frame over the
 * remote trading link. SetFilterCondition copies the stored order row into the hidden "current"
 * fields and the visible "new" fields, fixes lotSize, and triggers requestBalanceLimit. The
 * replies to those requests arrive later through the dataset events subscribed on Load, and they
 * refresh the balance fields and tradingLimitSell. Typing a price or lot recomputes volume and
 * amount. The AMEND click runs InitSavingAS to validate and fill _ammendS, then builds, records
 * and sends the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.Net.Common;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class OrderAmmendSellMini : UserControl
    {
        /// <summary>
        /// Raised at the end of a successful amend send. It is invoked without a null check, so a
        /// handler must be attached before the button can send.
        /// </summary>
        public event EventHandler<EventArgs> OnAmendSellSendClick;
        /// <summary>
        /// Outcome of InitSavingAS. IsSave decides whether the click handler sends anything, and
        /// the remaining fields are copied straight into the amend frame.
        /// </summary>
        private struct AmmendVar
        {
            public bool IsSave;
            public string SaveStatus;
            public string OrderStatus;
            public string BasketOrder;
            public string DoneVolume;

            public AmmendVar(bool isSave, string saveStatus, string orderStatus, string basketOrder,string doneVolume)
            {
                this.IsSave = isSave;
                this.SaveStatus = saveStatus;
                this.OrderStatus = orderStatus;
                this.BasketOrder = basketOrder;
                this.DoneVolume = doneVolume;
            }
        }

        /// <summary>
        /// Set by SetFilterCondition. The Enter and click handlers use it to fetch the order row
        /// again from the helper.
        /// </summary>
        private string currentOrderID;
        /// <summary>
        /// A string property backed by strPinNumber, not a text box.
        /// </summary>
        public string txtPinInput
        {
            get { return strPinNumber; }
            set { strPinNumber = value; }
        }
        /// <summary>
        /// Shares per lot, taken from the order's LotInShare or from GetLotSize when that does not
        /// parse. It scales volume, amount and the balance in lots.
        /// </summary>
        private double lotSize;
        /// <summary>
        /// The client combo box is not created in InitializeComponent. It is handed in through this
        /// property and adopted as a child only while the control is visible.
        /// </summary>
        public ComboBox cboclientIDNewAS
        {
            get { return this.cboClientIDNewAS; }
            set { this.cboClientIDNewAS = value; }
        }

        /// <summary>
        /// Set by requestBalanceLimit only when the client is found. The value "BYORDER2" switches
        /// InitSavingAS from the stock balance check to the trade limit check.
        /// </summary>
        private string ClientCategory = "";
        AmmendVar _ammendS;
        private string strPinNumber = "";
        private TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming _RTframing =
            new TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming();
        /// <summary>
        /// Filled only by the trade limit reply handler. Until a reply arrives it is 0, so a
        /// BYORDER2 amend with any positive amount is rejected.
        /// </summary>
        double tradingLimitSell;

        public OrderAmmendSellMini()
        {
            InitializeComponent();            
        }
        
        private void OrderAmmendSellMini_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            OrderAmmendSellMiniLoad();
        }

        /// <summary>
        /// Does nothing unless the current order exists and is a sell.
        /// </summary>
        private void pnlAmmendS_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            TALRANIA.Net.Data.S21DSet.OrderRow o = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
            if (o == null) return;
            if (o.BuySell != "S") return;
            // Mono raises the panel's Enter again inside a Select of its box, before its focus has settled.
            if (!Program.OnMono) txtPriceAS.Select();            
        }

        public void BtnAmmendSClick(object sender, EventArgs e)
        {
            // An empty new stock field means no order has been loaded into the control.
            if (string.IsNullOrEmpty(txtStockIDNewAS.Text))
            {
                MessageBox.Show("Pilih Order yang akan di Amend");
                return;
            }

            // Fires the balance and limit requests again. The replies come back asynchronously, so
            // the checks below use whatever values have already arrived.
            cboClientIDNewAS_SelectedIndexChanged(sender, e);
            InitSavingAS();
            if (_ammendS.IsSave)
            {
                S21DSet.ClientRow ClientInfo;
                TALRANIA.Net.Data.S21DSet.OrderRow o = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);

                // Falls back to a new, unattached client row so the office, sales, dealer and
                // controller fields below always have a row to read from.
                ClientInfo = S21DSet.Helper.Client.GetByClientID(cboClientIDNewAS.Text) ?? Program.DSetTALRANIA.Client.NewClientRow();
                TALRANIA.Net.Data.S21DSet.ClientRow ClientInfox = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDNewAS.Text);
                // Used only when the client is not found in Program.DSetTALRANIA.
                string ComplianceID = "123456789054321"; // default compliance id
                if (ClientInfox != null)
                    ComplianceID = ClientInfox.ComplianceID;
                //** get liquidity
                S21DSet.StockRow row = S21DSet.Helper.Stock.GetByStockID(txtStockIDNewAS.Text);
                string strLiquid = row.Liquidity;
			
			    double dlot = Program.DSetTALRANIA.doubletryparse(row.Lot);

                string cOrderExpire = "";
                string cExpireTime = "";
                // The expiry code comes from the new radio buttons, and the expire time is derived
                // from that code.
                cOrderExpire = Program.AppFrmMain.GetOrderExpire(optDayOrderNewAS, optSessionNewAS, optGoodTillCancelNewAS, false, txtBoardNewAS.Text, txtStockIDNewAS.Text);                                   


                cExpireTime = Program.AppFrmMain.GetExpireTime(cOrderExpire, "");
                // Identity fields come from the stored order. Board, broker and stock come from
                // the current fields, and the client, price and lot come from the new fields.
                // Price and lot are formatted with "#,##0", so 1500 becomes "1,500". ClientOrderId
                // post-increments the shared counter. StockType is "WR" when the stock ID contains
                // "-W". Short maps "Y" to "1".
                TALRANIA.ProtocolFraming.RemoteTrading.RTOrderSaveDataRequest frame =
                            new RTOrderSaveDataRequest
                            {
                                OrderId = o.OrderID,
                                ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture),
                                MarketOrderId = o.MarketOrderID,
                                OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                                MarketId = o.MarketID,
                                BoardId = txtBoardAS.Text,
                                BrokerId = txtCounterpartAS.Text,
                                BuySell = "S",
                                OrderType = o.OrderType,
                                OrderExpire = cOrderExpire,
                                ExpireTime = cExpireTime,
                                StockId = txtStockIDAS.Text,
                                StockType = txtStockIDAS.Text.ToUpper().Contains("-W") ? "WR" : "RG",
                                StockOptionId = "",
                                Scriptless = "1",
                                LotInShare = lotSize.ToString(),
                                Advertisement = "0",
                                ClientId = cboClientIDNewAS.Text,
                                InvestorType = o.Nationality,
                                CurrencyId = "IDR",
                                CounterpartUserId = "",
                                CounterpartInvestorType = "",
                                OrderPrice = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture),
                                OrderLot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture),

                                BasketOrder = _ammendS.BasketOrder,
                                BasketSendTime = "00:00:00",
                                OrderStatus = _ammendS.OrderStatus,
                                TradeLimit = "0",
                                StockBalance = txtStockBalanceNewAS.Text,
                                OverLimit = "0",
                                Short = txtShortNewAS.Text == "Y" ? "1" : "0",
                                ClientOfficeId = ClientInfo.OfficeID,
                                SalesId = ClientInfo.SalesPersonID,
                                DealerId = ClientInfo.DealerID,
                                ControllerId = ClientInfo.ControllerID,
                                DoneVolume = _ammendS.DoneVolume,
                                EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                                SaveStatus = _ammendS.SaveStatus,
                                UserId = Program.DSetTALRANIA.LoginData.UserId,
                                NewClientId = cboClientIDNewAS.Text,
                                NewInvestorType = ClientInfo.Nationality,
                                NewTradeLimit = "0",
                                NewOverLimit = "0",
                                Liquidity = strLiquid,
                                CurrentRatio = "0",
                                Counter = "0",
                                TotalCounterSplit = "1",
                                OldLot = txtLotAS.Value.ToString(),
                                PrevOrderId = o.OrderID,
                                ComplianceID = ComplianceID,
                                HandleInst = "2",
                                OrderIdInduk = "0",
                                Persentase = "0"                                
                            };
                
                // The local order row is marked "A" and committed before the frame is sent, so
                // local state changes whatever the reply turns out to be.
                o.OrderStatus = "A"; // "ACCEPTED";
                o.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                Program.DSetTALRANIA.Order.AcceptChanges();

                // The frame is serialised, sent, and added to the local order data, and only then
                // is the event raised.
                byte[] bframe = _RTframing.CreateFrame(frame, 0);
                Program.AllComm.SendDataRT(bframe);
                Program.DSetTALRANIA.AddDataOrder(frame);
                this.OnAmendSellSendClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Resets _ammendS with IsSave false first, so every early return leaves sending blocked.
        /// The checks run in order: zero price, no change, limit or balance, short flag, then
        /// status mapping. Only reaching the end sets IsSave true.
        /// </summary>
        private void InitSavingAS()
        {
            bool isSave = false;
            string saveStatus = "";
            string orderStatus = "";
            string basketOrder = "";
            string doneVolume = "0";
            _ammendS = new AmmendVar(isSave,
                                        saveStatus,
                                        orderStatus,
                                        basketOrder,
                                        doneVolume);
            if (txtPriceNewAS.Value.ToString() == "0")
            {
                show_warming_message_box("Data invalid!");
                return;
            }
            
            // Compares string forms. If both the price and the lot equal the loaded values, there
            // is nothing to amend.
            if (txtPriceAS.Value.ToString() == txtPriceNewAS.Value.ToString() && txtLotAS.Value.ToString() == txtLotNewAS.Value.ToString())
            {
                show_warming_message_box("Amend batal! Tidak ada perubahan data!");
                return;
            }

            if (ClientCategory == "BYORDER2")
            {
                
               // The amount text is parsed with the current culture. For example, an amount of
               // 5,000,000 against a limit of 4,000,000 is rejected.
               if (Convert.ToDouble(txtAmountNewAS.Text) > tradingLimitSell)
               {
                    show_warming_message_box("Short Sell, Order Canceled!");
                    return;
               }
            }
            else
            {
                // New volume minus the shares already done is compared with the balance. For
                // example, 1000 − 200 = 800 against a balance of 500 is short.
                if (Program.AppFrmMain.doubletryparse(txtVolumeNewAS.Text) - Program.AppFrmMain.doubletryparse(txtDoneAS.Text) > Convert.ToDouble(txtStockBalanceNewAS.Text, CultureInfo.InvariantCulture))
                {
                    // A controller (AsController "1") may confirm the short and continue with the
                    // flag set to N. Any other user gets Y and is rejected below.
                    if (Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController == "1")
                    {                
                        if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                            return;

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
            }

            // orderStatus is set here, but IsSave stays false, so nothing is saved or sent.
            if (txtShortNewAS.Text == "Y")
            {
                txtStatusNewAS.Text = "R";
                orderStatus = "R";
                show_warming_message_box("Short Sell, Order Canceled!");
                return;
            }
            else
            {
                // A basket order ("B") keeps its status and sets the basket flag. Any other status
                // is saved as "A" with order status "a", and the current status box shows "a".
                if (txtStatusAS.Text.ToUpper() == "B")
                {
                    basketOrder = "1";
                    saveStatus = "a";
                    orderStatus = txtStatusAS.Text;
                    txtStatusAS.Text = txtStatusAS.Text;
                }
                else
                {
                    basketOrder = "0";
                    saveStatus = "A";
                    orderStatus = "a";
                    txtStatusAS.Text = "a";
                }
            }


            // Falls back to "0" when the done field is empty.
            if (!string.IsNullOrEmpty(txtDoneNewAS.Text))
            {
                doneVolume = txtDoneNewAS.Value.ToString();
            }

            isSave = true;

            _ammendS = new AmmendVar(isSave,
                                     saveStatus,
                                     orderStatus,
                                     basketOrder,
                                     doneVolume);
        }

        /// <summary>
        /// These handlers stay attached to the shared dataset until DestroyEvents is called.
        /// </summary>
        private void OrderAmmendSellMiniLoad()
        {
            Program.DSetTALRANIA.OnTradeLimitSellLastData += DSetTALRANIA_OnTradeLimitSellLastData;         
            Program.DSetTALRANIA.OnStockBalanceData += DSetTALRANIA_OnStockBalanceData;
        }

        public void DestroyEvents()
        {
            Program.DSetTALRANIA.OnTradeLimitSellLastData -= DSetTALRANIA_OnTradeLimitSellLastData;
            Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
        }

        /// <summary>
        /// Ignores replies for other clients. The limit is the reply limit plus the old order
        /// amount minus done shares times the old price. For example, 10,000,000 + 3,000,000 −
        /// 1000×500 gives 12,500,000. Any exception is swallowed.
        /// </summary>
        private void DSetTALRANIA_OnTradeLimitSellLastData(object sender, TradeLimitDataEventArgs e)
        {
            try
            {
                if (e == null) return;
                if (e.ClientID.ToUpper().Trim() != cboClientIDNewAS.Text.Trim().ToUpper()) return;
                double tmpprice = 0;
                double tmpdone = 0;
                double tmptradelimit = e.TradeLimit;

                double.TryParse(txtDoneAS.Text, out tmpdone);
                double.TryParse(txtPriceAS.Text, out tmpprice);
                tmpdone = tmpdone * tmpprice;

                tmpprice = 0;
                double.TryParse(txtAmountAS.Text, out tmpprice);

                tradingLimitSell = tmptradelimit + tmpprice - tmpdone;
            }

            catch
            {
            }
        }

        /// <summary>
        /// Ignores replies for other clients or stocks. The old order volume is added back and the
        /// done shares are taken off. For example, balance 2000 + volume 500 − done 100 = 2400
        /// shares, which is 24 lots when lotSize is 100. Errors are swallowed.
        /// </summary>
        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            try
            {
                if (e == null) return;
                if (e.ClientID.ToUpper().Trim() != cboClientIDNewAS.Text.Trim().ToUpper()) return;
                if (e.StockID.ToUpper().Trim() != txtStockIDNewAS.Text.Trim().ToUpper()) return;

                double tmpbalance = 0;
                double tmpvolume = 0;
                double tmpdone = 0;
                double.TryParse(e.Balance, out tmpbalance);
                double.TryParse(txtVolumeAS.Text, out tmpvolume);
                double.TryParse(txtDoneAS.Text, out tmpdone);

                txtStockBalanceNewAS.Text = (tmpbalance + tmpvolume - tmpdone).ToString("N0");
                txtStockBalanceLotNewAS.Text = Math.Floor((tmpbalance + tmpvolume - tmpdone) / lotSize).ToString("N0");
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty lot becomes "0", and a negative lot is reset. Volume is lot × lotSize, and
        /// amount is lot × price × lotSize. For example, 5 × 1250 × 100 = 625,000.
        /// </summary>
        private void txtLotNewAS_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLotNewAS.Text))
            {
                txtLotNewAS.Text = "0";
            }

            double _lot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture);
            if (_lot < 0)
            {
                txtLotNewAS.Text = "0";
            }

            double _price = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture);

            txtVolumeNewAS.Value = (_lot * lotSize).ToString();
            txtAmountNewAS.Value = (_lot * _price * lotSize).ToString();
        }

        /// <summary>
        /// Price affects only the amount, so the volume is left as the lot handler set it.
        /// </summary>
        private void txtPriceNewAS_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPriceNewAS.Text))
            {
                txtPriceNewAS.Text = "0";
            }

            double _price = Convert.ToDouble(txtPriceNewAS.Value, CultureInfo.InvariantCulture);
            if (_price < 0)
            {
                txtPriceNewAS.Text = "0";
            }

            double _lot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture);
            txtAmountNewAS.Value = (_lot * _price * lotSize).ToString();
        }

        /// <summary>
        /// Fills both field sets from the same row, so the unchanged check in InitSavingAS fails
        /// until the user edits something. A missing order clears the new fields instead.
        /// </summary>
        public void SetFilterCondition(string orderId)
        {
            currentOrderID = orderId;
            TALRANIA.Net.Data.S21DSet.OrderRow o = S21DSet.Helper.Order.GetSingleByOrderID(orderId);
            if (o == null)
            {   // clean up
                clearTextData();               
                return;
            }


            if (!double.TryParse(o.LotInShare, out lotSize))
                lotSize = Program.DSetTALRANIA.GetLotSize(o.StockID);
            
            txtBoardAS.Text = o.BoardID;
            txtStockIDAS.Text = o.StockID;            
            txtPriceAS.Text = o.OrderPrice.ToString("N0");
            txtLotAS.Text = o.OrderLot.ToString("N0");
            txtAmountAS.Text = o.Amount.ToString("#,##0");
            txtDoneAS.Text = o.DoneVolume.ToString("#,##0");
            txtStockBalanceAS.Text = o.StockBalance;
            txtStatusAS.Text = o.OrderStatus;
            txtVolumeAS.Text = o.OrderVolume;
            txtClientIDAS.Text = o.ClientID;            
            txtTradingAccountAS.Text = o.Nationality;

            txtBoardNewAS.Text = o.BoardID;
            txtStockIDNewAS.Text = o.StockID;
            txtPriceNewAS.Text = o.OrderPrice.ToString("N0");
            txtLotNewAS.Text = o.OrderLot.ToString("N0");
            txtAmountNewAS.Text = o.Amount.ToString("#,##0");
            txtDoneNewAS.Text = o.DoneVolume.ToString("#,##0"); 
            txtStockBalanceNewAS.Text = o.StockBalance;
            txtStatusNewAS.Text = o.OrderStatus;
            txtVolumeNewAS.Text = o.OrderVolume;
            cboClientIDNewAS.Text = o.ClientID;           
            cboTradingAccountNewAS.Text = o.Nationality;

            // Expire codes "0", "S" and "6" map to radio buttons. Any other code leaves them as
            // they were. "Good Till Cancel" is not one of cboExpire's items.
            switch (o.OrderExpire)
            {
                case "0":  //Day Order
                    optDayOrderAS.Checked = true;
                    optDayOrderNewAS.Checked = true;
                    cboExpire.Text = "Day Order";
                    break;
                case "S":  //Session
                    optSessionAS.Checked = true;
                    optSessionNewAS.Checked = true;
                    cboExpire.Text = "Session";
                    break;
                case "6":  //Good til cancel
                    optGoodTillCancelAS.Checked = true;
                    optGoodTillCancelNewAS.Checked = true;
                    cboExpire.Text = "Good Till Cancel";
                    break;

            }

            // The hidden current group shows the expiry as text.
            txtExpire.Text = cboExpire.Text;

            //Get Trade Limit Balance And Stock Balance
            cboClientIDNewAS_SelectedIndexChanged(new object(), new EventArgs());
        }

        /// <summary>
        /// Enter and Down move focus forward, and Up moves it back, through simulated Tab keys.
        /// </summary>
        private void OrderAmmendSellMini_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    SendKeys.Send("{TAB}");
                    return;
                case Keys.Down:
                    SendKeys.Send("{TAB}");
                    return;
                case Keys.Up:
                    SendKeys.Send("+{TAB}");
                    return;
            }
        }
            
        private static void show_warming_message_box(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// The stock balance is always requested. A client found locally also updates the trading
        /// account and ClientCategory, and only BYORDER2 clients also request the sell trade limit.
        /// </summary>
        private void requestBalanceLimit()
        {
            Program.RTradeComm.RequestStockBalance(cboClientIDNewAS.Text, txtStockIDNewAS.Text, txtBoardAS.Text);

            TALRANIA.Net.Data.S21DSet.ClientRow dr = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDNewAS.Text);
            if (dr != null)
            {
                cboTradingAccountNewAS.Text = dr.Nationality;
                ClientCategory = dr.ClientCategory;
                if (ClientCategory == "BYORDER2")
                {
                    Program.RTradeComm.RequestTradeLimitSellClient(cboClientIDNewAS.Text);
                }
            }
        }

        /// <summary>
        /// Skipped when no combo item is selected, so setting the text alone sends no request.
        /// </summary>
        private void cboClientIDNewAS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            if (cboClientIDNewAS.SelectedIndex < 0) return;
            requestBalanceLimit();
        }

        /// <summary>
        /// Only "Day Order" and "Session" change the radio buttons. Other text is ignored.
        /// </summary>
        private void cboExpire_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboExpire.Text)
            {
                case "Day Order":
                    optDayOrderNewAS.Checked = true;
                    break;
                case "Session":
                    optSessionNewAS.Checked = true;
                    break;                
            }
        }

        public void clearTextData()
        {

            txtStockIDNewAS.Text = "";
            txtPriceNewAS.Text = "";
            txtAmountNewAS.Text = "";
            txtBoardNewAS.Text = "";
            txtStockIDNewAS.Text = "0";
            txtLotNewAS.Text = "";                      
        }

        /// <summary>
        /// The shared client combo box is placed in the top row and its handler attached when the
        /// control is shown. Both are removed when it is hidden, so each showing adds exactly one
        /// subscription.
        /// </summary>
        public void OrderAmmendSellMini_VisibleChanged(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            if (cboClientIDNewAS != null)
            {
                if (Visible)
                {
                    cboClientIDNewAS.Left = 70;
                    cboClientIDNewAS.Top = 3;
                    cboClientIDNewAS.Width = 180;
                     this.Controls.Add(cboClientIDNewAS);
                     cboClientIDNewAS.BringToFront();
                     cboClientIDNewAS.SelectedIndexChanged += new EventHandler(cboClientIDNewAS_SelectedIndexChanged);
                } 
                else // Hidden
                {
                    cboClientIDNewAS.SelectedIndexChanged -= new EventHandler(cboClientIDNewAS_SelectedIndexChanged);
                    // not a child anymore
                    this.Controls.Remove(cboClientIDNewAS);
                }
            }
        }

        /// <summary>
        /// Leaving the price or lot field refreshes the balance and limit before the next amend.
        /// </summary>
        private void txtPriceNewAS_Leave(object sender, EventArgs e)
        {
            requestBalanceLimit();
        }

        private void txtLotNewAS_Leave(object sender, EventArgs e)
        {
            requestBalanceLimit();
        }

        
    }
}
