/*
 * Collects a sell-side one-cancel-other order: client, stock and reference price, plus two legs
 * that are always switched on together, a conditional buy above that price and a sell-on-stop
 * below it. Load binds the client list, fills the stock list and subscribes to stock-balance and
 * theme events, and DestroyEvents removes those subscriptions. While the user edits a leg, the
 * field stsOCOfocus records which OCO box was entered, so each percent/value pair recomputes only
 * from the box being typed in. On send, validasiArms checks both legs, then each leg goes to
 * sendSmartOrderPort, which emits one or more CreateBot messages, and OnSellSendClick is raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class OrderSell_OCO : UserControl
    {
        /// <summary>
        /// Only builds the child controls; data binding and event subscriptions wait for the Load
        /// event, and they are skipped in the designer.
        /// </summary>
        public OrderSell_OCO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised only after both legs have been handed to sendSmartOrderPort; any failed check
        /// returns before this point, so no event fires.
        /// </summary>
        public event EventHandler<EventArgs> OnSellSendClick;

        /// <summary>
        /// Shares per lot for the selected stock, set on stock selection; it divides the incoming
        /// share balance into lots and multiplies the amount. It stays 0 until a stock has been
        /// chosen.
        /// </summary>
        private double lotSize = 0;

        /// <summary>
        /// Code of the OCO box last entered: 1 buy price %, 2 buy price value, 3 buy qty %, 4 buy
        /// qty value, 5 stop price %, 6 stop price value, 7 stop qty %, 8 stop qty value, 0 none.
        /// Each TextChanged handler recomputes its partner box only when the code matches its own
        /// box, so writes made by the code itself do not bounce back.
        /// </summary>
        private int stsOCOfocus;
        /// <summary>
        /// Raised by one when a leg checkbox turns on and lowered by one when it turns off, then
        /// passed to ArmProgres when bot names are built.
        /// </summary>
        private int totalbot = 0;

        /// <summary>
        /// Passed by ref to ArmProgres for every message, so that call may change it between
        /// messages.
        /// </summary>
        private int sub = 1;

        private void OrderSellPortfolio_Load(object sender, EventArgs e)
        {
            OrderSellLoad();
        }

        /// <summary>
        /// Program.DSetTALRANIA and Program hold references to this control's handlers, so the
        /// owner must call this before discarding the control or it keeps receiving balance and
        /// theme events. It also unchecks both legs and saves the order book layout before tearing
        /// down the order book's own events.
        /// </summary>
        public void DestroyEvents()
        {
            Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            CleanSmartOrder();
            cOrderBook.SaveLayout();
            cOrderBook.DestroyEvents();
        }

        #region Property

        /// <summary>
        /// Setting the value writes the combo text and then selects all of it, as the Enter handler
        /// does, so the next keystroke replaces the code.
        /// </summary>
        public string StockId
        {
            get
            {
                return cboStockIDS.Text;
            }
            set
            {
                if (DesignMode)
                {
                    return;
                }
                cboStockIDS.Text = value;
                cboStockIDS_Enter(new object(), new EventArgs());
            }
        }
        /// <summary>
        /// With no stock chosen, the setter forces "0" whatever value is passed. Either write
        /// raises txtPriceS_TextChanged, which unchecks both OCO legs.
        /// </summary>
        public string Price
        {
            get
            {                
                return txtPriceS.Text;
            }

            set
            {
                if (cboStockIDS.Text == "")
                {
                    txtPriceS.Text = "0";
                    return;
                }
                txtPriceS.Text = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// The order book layout is applied only when its file exists. All steps inside the try
        /// share one empty catch, so a failure stops the remaining binding steps silently, while
        /// the theme subscription and SetColor below still run.
        /// </summary>
        private void OrderSellLoad()
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                string orderBooLayout = Program.LayoutsPath + "OrderBook.gxl";
                if (System.IO.File.Exists(orderBooLayout))
                {
                    cOrderBook.OrderBookLayout = orderBooLayout;
                }
                bsClientS.DataSource = Program.DSetTALRANIA.Client;
                Program.DSetTALRANIA.OnStockBalanceData += DSetTALRANIA_OnStockBalanceData;

                // Add Client And Stock Item
                cboClientIDS.DataSource = bsClientS;
                cboClientIDS.DisplayMember = "ClientID";
                // Restores the client index shared through Program. Setting SelectedIndex raises
                // SelectedIndexChanged when the index changes, which draws the client grid.
                cboClientIDS.SelectedIndex = Program.ClientIDSelectedIndex;
                cboStockIDS.Items.AddRange(Program.AppFrmMain.ListStockID);
            }
            catch (Exception)
            {
            }
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            SetColor();
        }        

        private void SetColor()
        {
            ColoringGridEx.OrderBookColor(cOrderBook.GridEXAdvOrderBook);
            ColoringGridEx.SetColorClientStock(gridEX1);
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            SetColor();
        }

        /// <summary>
        /// Balances for any other client or stock are ignored; both are compared trimmed and
        /// upper-cased. An unparsable balance counts as 0. Example: 12,345 shares with lotSize 100
        /// gives 123.45, floored to 123 lots.
        /// </summary>
        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            if (e.ClientID.ToUpper().Trim() != cboClientIDS.Text.ToUpper().Trim())
            {
                return;
            }
            if (e.StockID.ToUpper().Trim() != cboStockIDS.Text.ToUpper().Trim())
            {
                return;
            }
            double balanceS = 0;
            double.TryParse(e.Balance, out balanceS);

            txtStockBalanceLotS.Text = Math.Floor(balanceS / lotSize).ToString("##,##0");
        }

        #endregion
                
        #region Event
        /// <summary>
        /// lotSize is set before the balance request, because the reply handler divides by it. The
        /// client handler is called to redraw the grid for the current client. When the client
        /// already holds the stock, the price box is prefilled with the average price, which
        /// through txtPriceS_TextChanged also clears both OCO legs.
        /// </summary>
        private void cboStockIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboStockIDS.Text = cboStockIDS.Text.Trim().ToUpper();
            cOrderBook.StockCode = cboStockIDS.Text;
            lotSize = Program.DSetTALRANIA.GetLotSize(cboStockIDS.Text);

            cboClientIDS_SelectedIndexChanged(sender, e);
            // The reply arrives through DSetTALRANIA_OnStockBalanceData, which fills the held
            // lots.
            Program.RTradeComm.RequestStockBalance(cboClientIDS.Text, cboStockIDS.Text, "RG");
            var row = Program.DSetTALRANIA.Client_Stock.FindByClientIDStockID(cboClientIDS.Text, cboStockIDS.Text);
            if (row != null)
            {
                txtPriceS.Text = row.AvgPrice.ToString("#,##0");
            }
        }        

        /// <summary>
        /// Only digits and backspace (char 8) are let through, so typed prices can have no decimal
        /// point or sign.
        /// </summary>
        private void txtPriceS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        /// <summary>
        /// Public, and also reached through the Enter key in OrderSell_KeyDown. The OCO checks run
        /// first, then client, stock, price, suspension and client value. Each failure shows a
        /// warning and returns before anything is sent.
        /// </summary>
        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            if (!validasiArms()) return;

            if (cboClientIDS.SelectedIndex < 0)
            {
                show_warming_message_box("Please select Client");
                cboClientIDS.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cboStockIDS.Text) || cboStockIDS.SelectedIndex < 0)
            {
                show_warming_message_box("Please select Stock");
                cboStockIDS.Focus();
                return;
            }
            // A price of 0, the initial text, stops the send here.
            if (Convert.ToInt32(txtPriceS.Value, CultureInfo.InvariantCulture) == 0)
            {
                show_warming_message_box("Please fill the Price");
                txtPriceS.Focus();
                return;
            }
            var rowStock = Program.DSetTALRANIA.Stock.FindByStockID(cboStockIDS.Text);
            if (rowStock != null)
            {
                if (Program.AppFrmMain.CekSuspendStock(rowStock.SuspendSell))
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
            if (cboClientIDS.SelectedValue == null)
            {
                show_warming_message_box("Client Not Valid!!!");
                return;
            }

            string stockCode = cboStockIDS.Text;
            string clientCode = cboClientIDS.Text;
            string expTime = "";
            // The two base IDs are read after this call, so they start from whatever ClientOrderId
            // it leaves.
            Program.AppFrmMain.GenerateClientOrderID();

            string rule = "";
            string orderqty = "";
            string price = "";

            // sendSmartOrderPort adds the piece index, which starts at 1, to each base. With
            // ClientOrderId 1000, buy pieces get 1002, 1003, … and stop pieces 1021, 1022, …. Both
            // legs put MasterIDBant in their bot name, which ties the pair together.
            int MasterIDBant = Program.DSetTALRANIA.ClientOrderId + 1;
            int MarginStopLoss = Program.DSetTALRANIA.ClientOrderId + 20; // ClientID + 20

            #region Buy
            if (chkOCO_Buy.Checked)
            {
                orderqty = Convert.ToDouble(txtOCO_BuyQty_Value.Value).ToString();
                price = Convert.ToDouble(txtOCO_BuyPrice_Value.Value).ToString();
                // Example: stock ABCD with buy price 1050 gives "Q.ABCD.56>=1050". The same price
                // is also sent as the order price.
                rule = "Q." + stockCode + ".56>=" + price; 
                // false gives today's date at 16:15:00, so the bot expires the same day.
                expTime = getExpiredTime(false);

                sendSmartOrderPort(rule, clientCode, MasterIDBant, stockCode, orderqty, price, false, @"OneCancelOtherBuy@" + MasterIDBant.ToString(), expTime);
            }
            #endregion

            #region StopLoss
            if (chkOCO_StopLoss.Checked)
            {
                orderqty = Convert.ToDouble(txtOCO_SL_Qty_Value.Value).ToString();
                price = Convert.ToDouble(txtOCO_SL_Price_Value.Value).ToString();

                // The extra ">0" clause matters because a quote value of 0 would otherwise satisfy
                // "<= price" and fire the stop.
                rule = "Q." + stockCode + ".56<=" + price + "&&Q." + stockCode + ".56>0";
                expTime = getExpiredTime(false);

                // isSell true sends side "S". The name suffix uses MasterIDBant, not
                // MarginStopLoss, so both legs carry the same suffix.
                sendSmartOrderPort(rule, clientCode, MarginStopLoss, stockCode, orderqty, price, true, @"OneCancelOtherSellOnStop@" + MasterIDBant.ToString(), expTime);
            }
            #endregion

            if (this.OnSellSendClick != null)
            {
                this.OnSellSendClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Also wired to KeyUp on the client combo, stock combo and price box, so there Enter acts
        /// on key release. Enter moves focus forward and then tries a full send, while Down and Up
        /// move focus forward or back by sending Tab or Shift+Tab.
        /// </summary>
        private void OrderSell_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    SendKeys.Send("{TAB}");
                    BtnAddOrderRGSellClick(sender, new EventArgs());
                    break;
                case Keys.Down:
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    SendKeys.Send("+{TAB}");
                    break;
                default:
                    break;
            }
        }

        private static void show_warming_message_box(string message)
        {
            // RightAlign only changes how the message text is aligned.
            System.Windows.Forms.MessageBox.Show(message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// A negative index, meaning no client, is ignored. The stored index is what OrderSellLoad
        /// reads back the next time a control loads.
        /// </summary>
        private void cboClientIDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClientIDS.SelectedIndex < 0)
            {
                return;
            }
            Program.AppFrmMain.DrawGrid(cboClientIDS.Text, gridEX1);
            Program.ClientIDSelectedIndex = cboClientIDS.SelectedIndex;
        }

        private void cboStockIDS_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text lets typing replace the stock code instead of appending to
            // it.
            cboStockIDS.Select(0, cboStockIDS.Text.Length);
        }

        private void txtPriceS_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter again when a box selects itself before its focus has settled.
            if (!Program.OnMono) txtPriceS.Select();
        }

        /// <summary>
        /// Amount = lots × price × lotSize; for example, 25 lots × 1000 × 100 = 2,500,000. Parse
        /// failures count as 0. Legs are then unchecked, because their values were computed from
        /// the earlier price.
        /// </summary>
        private void txtPriceS_TextChanged(object sender, EventArgs e)
        {
            Double.TryParse(txtStockBalanceLotS.Text, out double txtStockBalanceLot);
            Double.TryParse(txtPriceS.Value.ToString(), out double textPrice);
            txtAmountS.Text = (txtStockBalanceLot * textPrice * lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
            CleanSmartOrder();
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // The as-cast yields null for a non-Button sender, and the resulting exception is
            // swallowed.
            try
            {
                (sender as Button).Cursor = Cursors.Hand;
            }
            catch
            {
            }
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as Button).Cursor = Cursors.Default;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writing the price raises txtPriceS_TextChanged, which also unchecks both legs. The
        /// balance box is left as it is.
        /// </summary>
        private void btnResetSell_Click(object sender, EventArgs e)
        {
            cboStockIDS.Text = "";
            txtPriceS.Text = "0";
            txtAmountS.Text = "0";
        }

        private void cboStockIDS_Leave(object sender, EventArgs e)
        {
            // findComboItem's result is ignored; only its message box has an effect.
            cboClientIDS_SelectedIndexChanged(sender, e);

            findComboItem(cboStockIDS, cboStockIDS.Text);
        }

        /// <summary>
        /// Find items in ComboBox. If not found, show a message.
        /// </summary>
        private bool findComboItem(ComboBox x, string value)
        {
            // An empty list returns false with no message. FindStringExact ignores case, so "abcd"
            // matches "ABCD".
            if (x.Items.Count == 0)
            {
                return false;
            }
            else if (x.FindStringExact(value) == -1)
            {
                MessageBox.Show(value + " is not in list");
                return false;
            }
            return true;
        }



        #endregion

        /// <summary>
        /// true gives one year from now and false gives today, both at 16:15:00. The date uses day,
        /// English month abbreviation and four-digit year via the invariant culture.
        /// </summary>
        string getExpiredTime(bool state)
        {
            if (state)
            {
                DateTime tmp = DateTime.Now;
                string expT;
                tmp = DateTime.Now.AddYears(1);
                expT = tmp.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + " 16:15:00";
                return expT;
            }
            else
                return DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + " 16:15:00";
        }

        /// <summary>
        /// Splits the quantity into pieces of at most Program.MaxLotPerOrder and sends one message
        /// per piece. Example: 25000 with a maximum of 10000 sends 10000, 10000 and 5000 with i =
        /// 1, 2, 3, each with ID clientOrderID + i and a name ending in i. A quantity of zero or
        /// less sends nothing.
        /// </summary>
        void sendSmartOrderPort(string rule, string client, int clientOrderID, string stock, string OrderQty, string Price, bool isSell, string Botname, string expiretime)
        {
            double orderQty;
            orderQty = Program.AppFrmMain.doubletryparse(OrderQty);
            int i = 0;
            while (orderQty > 0)
            {
                i++;
                if (orderQty > Program.MaxLotPerOrder)
                {
                    OrderQty = Program.MaxLotPerOrder.ToString();
                    orderQty = orderQty - Program.MaxLotPerOrder;
                }
                else
                {
                    OrderQty = orderQty.ToString();
                    orderQty = 0;
                }

                // Fields are separated by \x0002, with one after the last field too, in this fixed
                // order: command, 0, name, client, ID, 0, stock, side, rule, price, quantity,
                // user, expiry.
                StringBuilder newOrder = new StringBuilder();

                newOrder.Append(@"CreateBot" + "\x0002");
                newOrder.Append("0" + "\x0002");
                newOrder.Append(Botname + i.ToString() + Program.AppFrmMain.ArmProgres(ref sub, totalbot) + "\x0002");
                newOrder.Append(client + "\x0002");
                newOrder.Append((clientOrderID + i).ToString() + "\x0002");
                newOrder.Append("0" + "\x0002");
                newOrder.Append(stock + "\x0002");
                newOrder.Append(isSell ? "S" + "\x0002" : "B" + "\x0002");
                newOrder.Append(rule + "\x0002");
                newOrder.Append(Price + "\x0002");
                newOrder.Append(OrderQty + "\x0002");
                newOrder.Append(Program.DSetTALRANIA.LoginData.UserId + "\x0002");
                newOrder.Append(expiretime + "\x0002");

                // The message is sent as UTF-8 bytes. The 2 ms pause spaces out consecutive
                // pieces.
                Program.AllComm.SendDataArm(Encoding.UTF8.GetBytes(newOrder.ToString()));
                Thread.Sleep(2);
            }
        }

        private void CleanSmartOrder()
        {
            // Unchecking Buy raises its handler, which mirrors the change to StopLoss, so both are
            // off after this line and the next line changes nothing. When both are already off, no
            // event fires and totalbot is unchanged.
            chkOCO_Buy.Checked = false;
            chkOCO_StopLoss.Checked = false;
        }

        //OneCancelOthers
        #region
        private void setOffFlag(object sender, EventArgs e)
        {
            // Clears the focus code so that later TextChanged events on the OCO boxes no longer
            // recompute anything.
            stsOCOfocus = 0;
        }
        //BuyPrice
        private void txtOCO_BuyPrice_Percent_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 1;
        }

        private void txtOCO_BuyPrice_Percent_TextChanged(object sender, EventArgs e)
        {
            // ValidasiPercent runs on every change, including programmatic ones. The recompute
            // from the price, in mode 1, runs only while the user is in this box.
            Program.AppFrmMain.ValidasiPercent(txtOCO_BuyPrice_Percent);

            if (stsOCOfocus != 1)
            {
                return;
            }
            Program.AppFrmMain.ProcessArmPercent(txtPriceS, txtOCO_BuyPrice_Value, txtOCO_BuyPrice_Percent, 1);
        }

        private void txtOCO_BuyPrice_Value_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 2;
        }

        private void txtOCO_BuyPrice_Value_Leave(object sender, EventArgs e)
        {
            // Skipped when the legs are off; their boxes are then disabled and zeroed.
            if (!chkOCO_Buy.Checked)
                return;
            if (Program.AppFrmMain.absolute(txtOCO_BuyPrice_Value.Text))
            {
                txtOCO_BuyPrice_Value.Text = "0";
            }

            if (stsOCOfocus != 2)
            {
                return;
            }

            // The focus code is cleared before the final recompute, which is called with true, so
            // the resulting text changes do not trigger any further recomputes.
            setOffFlag(sender, e);
            Program.AppFrmMain.ProcesArmValue(txtPriceS, txtOCO_BuyPrice_Value, txtOCO_BuyPrice_Percent, true);
            double buyValue;
            double priceValue;

            buyValue = Program.AppFrmMain.doubletryparse(txtOCO_BuyPrice_Value.Text);
            priceValue = Program.AppFrmMain.doubletryparse(txtPriceS.Text);

            // Example: price 1000 with buy value 1000 warns, in Indonesian and English, and moves
            // focus back to the box; nothing is reset.
            if (buyValue <= priceValue)
            {
                MessageBox.Show("Nilai Buy harus lebih besar dari harga yang di input " + "\r\n" + "\r\n" + "Buy value must greater than order price", "One Cancel Other (OCO) Buy - Warning");
                txtOCO_BuyPrice_Value.Focus();
            }
        }

        private void txtOCO_BuyPrice_Value_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(txtOCO_BuyPrice_Value.Text))
            {
                txtOCO_BuyPrice_Value.Text = "0";
            }

            if (stsOCOfocus != 2)
            {
                return;
            }
            // The focus code is 0 during the call, so text changes it raises on either box
            // recompute nothing. It is then restored so further typing still updates the percent.
            stsOCOfocus = 0;
            Program.AppFrmMain.ProcesArmValue(txtPriceS, txtOCO_BuyPrice_Value, txtOCO_BuyPrice_Percent, false);
            stsOCOfocus = 2;
        }

        //BuyQty
        private void txtOCO_BuyQty_Percent_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 3;
        }

        private void txtOCO_BuyQty_Percent_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(txtOCO_BuyQty_Percent.Text))
            {
                txtOCO_BuyQty_Percent.Text = "0";
            }

            if (stsOCOfocus != 3)
            {
                return;
            }
            // The percentage is taken of the held lots in txtStockBalanceLotS, not of the price,
            // in mode 2.
            Program.AppFrmMain.ProcessArmPercent(txtStockBalanceLotS, txtOCO_BuyQty_Value, txtOCO_BuyQty_Percent, 2);
        }

        private void txtOCO_BuyQty_Value_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 4;
        }

        /// <summary>
        /// ARMs Buy Quantity Value Lot
        /// </summary>
        private void txtOCO_BuyQty_Value_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(txtOCO_BuyQty_Value.Text))
            {
                txtOCO_BuyQty_Value.Text = "0";
            }

            if (stsOCOfocus != 4)
            {
                return;
            }

            // Percent = value / held lots × 100; for example, 10 of 25 lots shows "40.00". With 0
            // lots held, the percent is left unchanged instead of dividing by zero. The buy
            // quantity is not capped at the balance.
            double q = Program.AppFrmMain.doubletryparse(txtStockBalanceLotS.Text);
            if (q != 0)
            {
                double qq = Program.AppFrmMain.doubletryparse(txtOCO_BuyQty_Value.Text);
                txtOCO_BuyQty_Percent.Text = ((qq / q) * 100).ToString("#,##0.00");
            }

        }

        //StopLoss
        private void txtOCO_SL_Price_Percent_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 5;
        }

        private void txtOCO_SL_Price_Percent_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the buy percent, using mode 3 against the entered price.
            Program.AppFrmMain.ValidasiPercent(txtOCO_SL_Price_Percent);

            if (stsOCOfocus != 5)
            {
                return;
            }
            Program.AppFrmMain.ProcessArmPercent(txtPriceS, txtOCO_SL_Price_Value, txtOCO_SL_Price_Percent, 3);
        }

        private void txtOCO_SL_Price_Value_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 6;
        }

        private void txtOCO_SL_Price_Value_Leave(object sender, EventArgs e)
        {
            // Guarded on chkOCO_Buy, which the checkbox handlers keep equal to chkOCO_StopLoss.
            if (!chkOCO_Buy.Checked)
                return;
            if (Program.AppFrmMain.absolute(txtOCO_SL_Price_Value.Text))
            {
                txtOCO_SL_Price_Value.Text = "0";
            }

            if (stsOCOfocus != 6)
            {
                return;
            }

            setOffFlag(sender, e);
            Program.AppFrmMain.ProcesArmValue(txtPriceS, txtOCO_SL_Price_Value, txtOCO_SL_Price_Percent, true);
            double slValue;
            double priceValue;

            slValue = Program.AppFrmMain.doubletryparse(txtOCO_SL_Price_Value.Text);
            priceValue = Program.AppFrmMain.doubletryparse(txtPriceS.Text);

            // The stop must be strictly below the entered price: with price 1000, a stop of 1000
            // warns and moves focus back.
            if (slValue >= priceValue)
            {
                MessageBox.Show("Nilai Sell on Stop harus lebih kecil dari harga yang di input " + "\r\n" + "\r\n" + "Sell on Stop value must smaller than order price", "One Cancel Other (OCO) Sell on Stop - Warning");
                txtOCO_SL_Price_Value.Focus();
            }


        }

        private void txtOCO_SL_Price_Value_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(txtOCO_SL_Price_Value.Text))
            {
                txtOCO_SL_Price_Value.Text = "0";
            }

            if (stsOCOfocus != 6)
            {
                return;
            }
            // The focus code is cleared around the call for the same reason as in the buy-value
            // handler.
            stsOCOfocus = 0;
            Program.AppFrmMain.ProcesArmValue(txtPriceS, txtOCO_SL_Price_Value, txtOCO_SL_Price_Percent, false);
            stsOCOfocus = 6;
        }

        //StopLossQty
        private void txtOCO_SL_Qty_Percent_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 7;
        }

        private void txtOCO_SL_Qty_Percent_TextChanged(object sender, EventArgs e)
        {
            Program.AppFrmMain.ValidasiPercent(txtOCO_SL_Qty_Percent);

            if (stsOCOfocus != 7)
            {
                return;
            }
            // Uses the held lots as base in mode 2, like the buy quantity percent.
            Program.AppFrmMain.ProcessArmPercent(txtStockBalanceLotS, txtOCO_SL_Qty_Value, txtOCO_SL_Qty_Percent, 2);
        }

        private void txtOCO_SL_Qty_Value_Enter(object sender, EventArgs e)
        {
            stsOCOfocus = 8;
        }

        /// <summary>
        /// ARMs Sell Quantity Value Lot
        /// </summary>
        private void txtOCO_SL_Qty_Value_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(txtOCO_SL_Qty_Value.Text))
            {
                txtOCO_SL_Qty_Value.Text = "0";
            }

            // This cap runs before the focus check, so it also applies to programmatic writes.
            // With 25 lots held, typing 30 is replaced by the balance text, which raises this
            // handler again.
            double availabeQty = Program.AppFrmMain.doubletryparse(txtStockBalanceLotS.Text);

            if (Program.AppFrmMain.doubletryparse(txtOCO_SL_Qty_Value.Text) > availabeQty)
            {
                txtOCO_SL_Qty_Value.Text = txtStockBalanceLotS.Text;
            }

            if (stsOCOfocus != 8)
            {
                return;
            }

            // Same percent calculation as the buy quantity, skipped when 0 lots are held.
            double q = Program.AppFrmMain.doubletryparse(txtStockBalanceLotS.Text);
            if (q != 0)
            {
                double qq = Program.AppFrmMain.doubletryparse(txtOCO_SL_Qty_Value.Text);
                txtOCO_SL_Qty_Percent.Text = ((qq / q) * 100).ToString("#,##0.00");
            }
        }

        private void chkOCO_Buy_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking zeroes all four buy boxes. The value is mirrored onto the stop checkbox,
            // whose handler mirrors it back with no further change, so one user click moves
            // totalbot by 2. For example, checking Buy from both off leaves totalbot at 2.
            if (!chkOCO_Buy.Checked)
            {
                txtOCO_BuyPrice_Value.Value = 0;
                txtOCO_BuyPrice_Percent.Value = 0;
                txtOCO_BuyQty_Percent.Value = 0;
                txtOCO_BuyQty_Value.Value = 0;
                totalbot--;
            }
            else
                totalbot++;
            chkOCO_StopLoss.Checked = chkOCO_Buy.Checked;
            txtOCO_BuyPrice_Value.Enabled = chkOCO_Buy.Checked;
            txtOCO_BuyPrice_Percent.Enabled = chkOCO_Buy.Checked;
            txtOCO_BuyQty_Percent.Enabled = chkOCO_Buy.Checked;
            txtOCO_BuyQty_Value.Enabled = chkOCO_Buy.Checked;
        }

        private void chkOCO_StopLoss_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkOCO_StopLoss.Checked)
            {
                txtOCO_SL_Price_Value.Value = 0;
                txtOCO_SL_Price_Percent.Value = 0;
                txtOCO_SL_Qty_Percent.Value = 0;
                txtOCO_SL_Qty_Value.Value = 0;
                totalbot--;
            }
            else
            {
                // The focus code is set to 8 first, so copying the held lots into the quantity box
                // also fills its percent: "100.00" when lots are held. The code stays 8
                // afterwards.
                stsOCOfocus = 8;
                txtOCO_SL_Qty_Value.Text = txtStockBalanceLotS.Text;
                totalbot++;
            }
            chkOCO_Buy.Checked = chkOCO_StopLoss.Checked;
            txtOCO_SL_Price_Value.Enabled = chkOCO_StopLoss.Checked;
            txtOCO_SL_Price_Percent.Enabled = chkOCO_StopLoss.Checked;
            txtOCO_SL_Qty_Percent.Enabled = chkOCO_StopLoss.Checked;
            txtOCO_SL_Qty_Value.Enabled = chkOCO_StopLoss.Checked;
        }

        private bool validasiArms()
        {
            // Both legs are required, so the two leg blocks below always run once this check
            // passes.
            if (!chkOCO_Buy.Checked || !chkOCO_StopLoss.Checked)
            {
                MessageBox.Show("Harus pilih satu paket One Cancel Other (OCO) yang ada");
                return false;
            }

            double orderqtyBuy = Program.AppFrmMain.doubletryparse(txtOCO_BuyQty_Value.Text);
            double orderqtySell = Program.AppFrmMain.doubletryparse(txtOCO_SL_Qty_Value.Text);
            // The 50,000-lot limit applies to each leg before sendSmartOrderPort splits it by
            // MaxLotPerOrder.
            if (orderqtyBuy > 50000 || orderqtySell > 50000)
            {
                MessageBox.Show("Max Lot adalah 50.000 lot " + "\r\n" + "\r\n" + "Max Lot is 50.000", "One Cancel Other - Warning");
                return false;
            }

            // With no last-done price, the order book quote is cleared and RefreshQoute is called
            // for the stock, so the user can retry once a quote arrives.
            if (Program.AppFrmMain.getlastdone(cboStockIDS.Text) == 0)
            {
                MessageBox.Show("Harga last tidak boleh nol, order Arms tidak bisa di proses   " + "\r\n" + "\r\n" + "Last price not must zero, Arms order can't be process ", "One Cancel Other - Warning");
                cOrderBook.ClearQuote();
                Program.AppFrmMain.RefreshQoute(cboStockIDS.Text);
                return false;
            }

            if (chkOCO_StopLoss.Checked)
            {
                // The "0" checks compare text exactly, so they depend on the value boxes showing
                // "0" when empty or reset, as their handlers and the checkbox resets arrange.
                if (Program.AppFrmMain.doubletryparse(txtOCO_SL_Price_Percent.Text) == 0 && txtOCO_SL_Price_Value.Text == "0")
                {
                    Message_OCO_StopLoss("Sell on Stop Price harus diisi");
                    return false;
                }

                if (txtOCO_SL_Price_Value.Text == "0")
                {
                    Message_OCO_StopLoss("Sell on Stop Price tidak boleh nol");
                    return false;
                }

                if (Program.AppFrmMain.doubletryparse(txtOCO_SL_Price_Value.Text) >= Program.AppFrmMain.doubletryparse(txtPriceS.Text))
                {
                    Message_OCO_StopLoss("Sell on Stop Price harus lebih kecil dari harga yang di input");
                    return false;
                }

                // The stop quantity may not exceed the held lots, the same cap that
                // txtOCO_SL_Qty_Value_TextChanged applies while typing.
                double availabeQty = Program.AppFrmMain.doubletryparse(txtStockBalanceLotS.Text);
                if (Program.AppFrmMain.doubletryparse(txtOCO_SL_Qty_Value.Text) > availabeQty)
                {
                    Message_OCO_StopLoss("Jumlah yang ingin dijual kurang");
                    return false;
                }

                if (txtOCO_SL_Qty_Value.Text == "0" && Program.AppFrmMain.doubletryparse(txtOCO_SL_Qty_Percent.Text) == 0)
                {
                    Message_OCO_StopLoss("Sell on Stop Quantity harus diisi");
                    return false;
                }

                if (txtOCO_SL_Qty_Value.Text == "0")
                {
                    Message_OCO_StopLoss("Sell on Stop Quantity tidak boleh nol");
                    return false;
                }
            }

            if (chkOCO_Buy.Checked)
            {
                if (Program.AppFrmMain.doubletryparse(txtOCO_BuyPrice_Percent.Text) == 0 && txtOCO_BuyPrice_Value.Text == "0")
                {
                    Message_OCO_Buy("Buy Price harus diisi");
                    return false;
                }

                if (txtOCO_BuyPrice_Value.Text == "0")
                {
                    Message_OCO_Buy("Buy Price tidak boleh nol");
                    return false;
                }

                // The buy price must be strictly above the entered price, the same rule that
                // txtOCO_BuyPrice_Value_Leave enforces on leaving the box.
                if (Program.AppFrmMain.doubletryparse(txtOCO_BuyPrice_Value.Text) <= Program.AppFrmMain.doubletryparse(txtPriceS.Text))
                {
                    Message_OCO_Buy("Buy Price harus lebih besar dari harga yang di input");
                    return false;
                }

                if (txtOCO_BuyQty_Value.Text == "0" && Program.AppFrmMain.doubletryparse(txtOCO_BuyQty_Percent.Text) == 0)
                {
                    Message_OCO_Buy("Buy Quantity harus diisi");
                    return false;
                }

                if (txtOCO_BuyQty_Value.Text == "0")
                {
                    Message_OCO_Buy("Buy Quantity tidak boleh nol");
                    return false;
                }


            }


            return true;
        }

        private void Message_OCO_StopLoss(string msg)
        {
            // The title names the stop leg, so the user can tell which leg failed.
            MessageBox.Show(msg, "One Cancel Other (OCO) Sell on Stop - Warning");
        }

        private void Message_OCO_Buy(string msg)
        {
            // The title names the buy leg, the counterpart of Message_OCO_StopLoss.
            MessageBox.Show(msg, "One Cancel Other (OCO) Buy - Warning");
        }

        #endregion

    }
}
