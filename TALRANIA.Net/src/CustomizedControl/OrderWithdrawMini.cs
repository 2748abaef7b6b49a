/*
 * Shows one order in eight read-only boxes and withdraws it on request. SetSelectedWithdraw copies
 * the order row into the boxes and keeps its id in currentOrderID. btnWithdraw_Click looks the
 * order up again by that id and builds the frame from the row, not from the boxes. After sending,
 * it raises OnWithdrawSendClick, which host controls can use to clear the panel through
 * clearTextData.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Withdraw panel: shows the order chosen with SetSelectedWithdraw and sends its withdrawal as
    /// an order save frame with SaveStatus "W", the way the amend panels send theirs.
    /// </summary>
    public class OrderWithdrawMini : UserControl
    {
        /// <summary>
        /// This is the id btnWithdraw_Click looks up. clearTextData resets it to "", and then the
        /// click asks for an order to be chosen.
        /// </summary>
        private string currentOrderID = "";
        private string strPinNumber = "";
        /// <summary>
        /// One framing object is used for every withdrawal this panel sends.
        /// </summary>
        private readonly RemoteTradingFraming _RTframing = new RemoteTradingFraming();
        private readonly TextBox txtOrderID, txtStockID, txtClientID, txtBuySell, txtPrice, txtLot, txtDone, txtStatus;
        public Button btnWithdraw;

        public event EventHandler<EventArgs> OnWithdrawSendClick;

        public OrderWithdrawMini()
        {
            txtOrderID = AddRow("Order ID", 0);
            txtStockID = AddRow("Stock", 1);
            txtClientID = AddRow("Client", 2);
            txtBuySell = AddRow("B/S", 3);
            txtPrice = AddRow("Price", 4);
            txtLot = AddRow("Lots", 5);
            txtDone = AddRow("Done", 6);
            txtStatus = AddRow("Status", 7);
            btnWithdraw = new Button();
            btnWithdraw.Name = "btnWithdraw";
            btnWithdraw.Text = "WITHDRAW";
            btnWithdraw.Font = new Font("Arial", 12F, FontStyle.Bold);
            btnWithdraw.ForeColor = Color.Black;
            btnWithdraw.BackColor = SystemColors.Control;
            btnWithdraw.Location = new Point(130, 220);
            btnWithdraw.Size = new Size(120, 35);
            btnWithdraw.Click += btnWithdraw_Click;
            Controls.Add(btnWithdraw);
            Name = "OrderWithdrawMini";
            Size = new Size(260, 260);
        }

        /// <summary>
        /// Places a caption and a 180 by 22 read-only box on rows 26 px apart. Row 7 is at y 185
        /// and ends above the button at y 220.
        /// </summary>
        private TextBox AddRow(string caption, int row)
        {
            Label l = new Label();
            l.Text = caption;
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Location = new Point(5, 6 + row * 26);
            TextBox t = new TextBox();
            t.ReadOnly = true;
            t.TabStop = false;
            t.ForeColor = Color.Black;
            t.Location = new Point(70, 3 + row * 26);
            t.Size = new Size(180, 22);
            Controls.Add(l);
            Controls.Add(t);
            return t;
        }

        public string txtPinInput
        {
            get { return strPinNumber; }
            set { strPinNumber = value; }
        }

        /// <summary>
        /// Shows the order with this id; an id that is empty or not in the order list clears the
        /// panel.
        /// </summary>
        public void SetSelectedWithdraw(string orderID)
        {
            // Each call re-reads the row from the order table, so the boxes show its current
            // price, lots, done lots and status.
            S21DSet.OrderRow o = S21DSet.Helper.Order.GetSingleByOrderID(orderID);
            if (o == null)
            {
                clearTextData();
                return;
            }
            currentOrderID = o.OrderID;
            txtOrderID.Text = o.OrderID;
            txtStockID.Text = o.StockID;
            txtClientID.Text = o.ClientID;
            txtBuySell.Text = o.BuySell;
            // Invariant grouping shows 1500 as "1,500". The confirmation message reuses these
            // texts.
            txtPrice.Text = o.OrderPrice.ToString("#,##0", CultureInfo.InvariantCulture);
            txtLot.Text = o.OrderLot.ToString("#,##0", CultureInfo.InvariantCulture);
            txtDone.Text = o.DoneLot.ToString("#,##0", CultureInfo.InvariantCulture);
            txtStatus.Text = o.OrderStatus;
        }

        public void clearTextData()
        {
            // Resetting the id matters as much as blanking the boxes, because the click handler
            // works from the id.
            currentOrderID = "";
            foreach (TextBox t in new[] { txtOrderID, txtStockID, txtClientID, txtBuySell, txtPrice, txtLot, txtDone, txtStatus })
                t.Text = "";
        }

        /// <summary>
        /// After a confirmation the withdrawal goes out with status "w" (withdraw requested); the
        /// local order row is marked the same until the server's order change arrives.
        /// </summary>
        public void btnWithdraw_Click(object sender, EventArgs e)
        {
            var userRow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            // Only a user row that exists with WithdrawOrder "0" is refused. A user with no row
            // can go on.
            if (userRow != null && userRow.WithdrawOrder == "0")
            {
                MessageBox.Show("Access Denied! Suspend Withdraw");
                return;
            }

            // The id is looked up again, so an order that has left the table since it was chosen
            // gets the prompt instead.
            S21DSet.OrderRow o = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
            if (o == null)
            {
                MessageBox.Show("Pilih Order yang akan di Withdraw");
                return;
            }

            var conf = "WITHDRAW ORDER : " + o.OrderID + "\rSTOCKID : " + o.StockID + "\rPRICE   : " + txtPrice.Text + "\rLOT     : " + txtLot.Text;
            // The No button is the default, so pressing Enter does not withdraw.
            if (MessageBox.Show(conf, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                return;

            // Sent as an order save with SaveStatus "W", the way the amend panels send theirs with "A".
            S21DSet.ClientRow client = Program.DSetTALRANIA.Client.FindByClientID(o.ClientID);
            // Every field comes from the stored row, the login and the client row. A missing
            // client leaves office, sales, dealer and controller empty. ClientOrderId takes the
            // shared counter and then increments it: 41 is sent and the counter becomes 42.
            // StockType is "WR" when the upper-cased stock id contains "-W", and "RG" otherwise.
            // OrderPrice and OrderLot carry group separators, while OldLot and DoneVolume do not:
            // 1500 lots is sent as "1,500" in OrderLot and "1500" in OldLot.
            RTOrderSaveDataRequest frame = new RTOrderSaveDataRequest
            {
                OrderId = o.OrderID,
                ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture),
                MarketOrderId = o.MarketOrderID,
                OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                MarketId = o.MarketID,
                BoardId = o.BoardID,
                BrokerId = "",
                BuySell = o.BuySell,
                OrderType = o.OrderType,
                OrderExpire = o.OrderExpire,
                ExpireTime = "",
                StockId = o.StockID,
                StockType = o.StockID.ToUpper().Contains("-W") ? "WR" : "RG",
                StockOptionId = "",
                Scriptless = "1",
                LotInShare = o.LotInShare,
                Advertisement = "0",
                ClientId = o.ClientID,
                InvestorType = o.Nationality,
                CurrencyId = "IDR",
                CounterpartUserId = "",
                CounterpartInvestorType = "",
                OrderPrice = o.OrderPrice.ToString("#,##0", CultureInfo.InvariantCulture),
                OrderLot = o.OrderLot.ToString("#,##0", CultureInfo.InvariantCulture),
                BasketOrder = o.BasketOrder,
                BasketSendTime = "00:00:00",
                OrderStatus = "w",
                TradeLimit = "0",
                StockBalance = "0",
                OverLimit = "0",
                Short = "0",
                ClientOfficeId = client == null ? "" : client.OfficeID,
                SalesId = client == null ? "" : client.SalesPersonID,
                DealerId = client == null ? "" : client.DealerID,
                ControllerId = client == null ? "" : client.ControllerID,
                DoneVolume = o.DoneVolume.ToString(CultureInfo.InvariantCulture),
                EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                SaveStatus = "W",
                UserId = Program.DSetTALRANIA.LoginData.UserId,
                NewClientId = o.ClientID,
                NewInvestorType = o.Nationality,
                NewTradeLimit = "0",
                NewOverLimit = "0",
                Liquidity = "0",
                CurrentRatio = "0",
                Counter = "0",
                TotalCounterSplit = "1",
                OldLot = o.OrderLot.ToString(CultureInfo.InvariantCulture),
                PrevOrderId = o.OrderID,
                ComplianceID = client == null ? "123456789054321" : client.ComplianceID,
                HandleInst = "2",
                OrderIdInduk = "0",
                Persentase = "0"
            };

            // The local row is changed and accepted before the frame goes out. Accepting leaves no
            // pending change in the table.
            o.OrderStatus = "w";
            o.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            Program.DSetTALRANIA.Order.AcceptChanges();

            // The listeners are told only after the frame has been handed to SendDataRT, and only
            // if any are attached.
            Program.AllComm.SendDataRT(_RTframing.CreateFrame(frame, 0));
            if (OnWithdrawSendClick != null)
                OnWithdrawSendClick(this, new EventArgs());
        }
    }
}
