/*
 * Collects a price ladder for one client and stock and hands it to the main window, either to
 * preview or to send. The side is set by InitAsBuy or InitAsSell through Init, and it is stored in
 * buySell. That value decides whether RequestLimit asks for a trading limit or a stock balance,
 * and which of the two data-set events may write txtLimit. It is also passed on to SetMatrix and
 * SendMatrix. The event handlers are attached when the handle is created and detached when it is
 * destroyed, so a recreated handle never leaves two subscriptions behind.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Order matrix ticket (Form027, one per side): orders of Qty lots at every price step from
    /// Price From to Price To, repeated Split times Interval seconds apart. Preview draws the
    /// ladder through FormMain.SetMatrix (the window then reports the totals through SetAmount,
    /// SetAverage and SetTotalQty); Send queues the orders through FormMain.SendMatrix with the
    /// client's trading limit (buy) or stock balance in lots (sell).
    /// </summary>
    public class OrderMatrix : UserControl
    {
        /// <summary>
        /// Holds "B" or "S". Init sets it, and every limit request, reply filter and matrix call
        /// reads it.
        /// </summary>
        private string buySell = "B";
        private readonly ComboBox cboClientID = new ComboBox();
        private readonly BindingSource bsClient = new BindingSource();
        /// <summary>
        /// All of these are created in the constructor through AddRow, which returns the input box
        /// it placed.
        /// </summary>
        private readonly TextBox txtStockID, txtPriceFrom, txtPriceTo, txtSplit, txtQty, txtInterval, txtLimit;
        private readonly DateTimePicker dtpTime = new DateTimePicker();
        private readonly Label lblLimit, lblAmount, lblAverage, lblTotalQty;
        private readonly Button btnPreview = new Button(), btnSend = new Button();

        public OrderMatrix()
        {
            cboClientID.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow("Client", cboClientID, 0, 0);
            txtStockID = (TextBox)AddRow("Stock", new TextBox { CharacterCasing = CharacterCasing.Upper }, 0, 1);
            txtPriceFrom = (TextBox)AddRow("Price From", new TextBox { Text = "0" }, 0, 2);
            txtPriceTo = (TextBox)AddRow("Price To", new TextBox { Text = "0" }, 0, 3);
            txtQty = (TextBox)AddRow("Lots", new TextBox { Text = "0" }, 0, 4);
            txtSplit = (TextBox)AddRow("Split", new TextBox { Text = "1" }, 1, 0);
            txtInterval = (TextBox)AddRow("Interval (s)", new TextBox { Text = "0" }, 1, 1);
            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "HH:mm:ss";
            dtpTime.ShowUpDown = true;
            AddRow("Send Time", dtpTime, 1, 2);
            txtLimit = (TextBox)AddRow("Limit", new TextBox { Text = "0", ReadOnly = true, TabStop = false }, 1, 3);
            // AddRow adds the caption label first and the box second, so right after the Limit row
            // the label sits one place before the end. Any control added between these two lines
            // would be picked up here instead.
            lblLimit = (Label)Controls[Controls.Count - 2];
            lblAmount = (Label)AddRow("Amount", new Label { Text = "0" }, 0, 5);
            lblAverage = (Label)AddRow("Average", new Label { Text = "0" }, 1, 5);
            lblTotalQty = (Label)AddRow("Total Lots", new Label { Text = "0" }, 0, 6);
            btnPreview.Text = "Preview";
            // The buttons sit under column 1. The row grid puts column 1 at x 225, and row 6 ends
            // above y 150.
            btnPreview.Location = new Point(225, 150);
            btnPreview.Size = new Size(95, 28);
            btnPreview.Click += btnPreview_Click;
            btnSend.Location = new Point(325, 150);
            btnSend.Size = new Size(95, 28);
            btnSend.Font = new Font(Font, FontStyle.Bold);
            btnSend.Click += btnSend_Click;
            Controls.Add(btnPreview);
            Controls.Add(btnSend);
            // A change of client, or leaving the stock box, asks again for the limit or balance of
            // the new pair.
            cboClientID.SelectedIndexChanged += (s, e) => RequestLimit();
            txtStockID.Leave += (s, e) => RequestLimit();
            Size = new Size(447, 189);
            // It starts as a buy ticket. When no data set exists yet, Init only sets the captions
            // and returns early.
            InitAsBuy();
        }

        /// <summary>
        /// Lays out a caption and a 130 by 22 control on a grid with columns 220 px apart and rows
        /// 24 px apart. For column 1, row 3, the label goes at (225, 78) and the control at (300,
        /// 75).
        /// </summary>
        private Control AddRow(string caption, Control c, int column, int row)
        {
            Label l = new Label { Text = caption, AutoSize = true, BackColor = Color.Transparent };
            l.Location = new Point(5 + column * 220, 6 + row * 24);
            c.Location = new Point(80 + column * 220, 3 + row * 24);
            c.Size = new Size(130, 22);
            Controls.Add(l);
            Controls.Add(c);
            return c;
        }

        public string StockId
        {
            get { return txtStockID.Text; }
            set { txtStockID.Text = value; }
        }

        public void InitAsBuy()
        {
            Init("B", "BUY", "Limit");
        }

        public void InitAsSell()
        {
            Init("S", "SELL", "Balance");
        }

        /// <summary>
        /// Switching sides resets the limit to 0 first. This keeps a limit fetched for one side
        /// from being shown or sent for the other. The clipboard stock is taken only when the stock
        /// box is empty, and the send time restarts at the current clock.
        /// </summary>
        private void Init(string side, string sendText, string limitCaption)
        {
            buySell = side;
            btnSend.Text = sendText;
            lblLimit.Text = limitCaption;
            txtLimit.Text = "0";
            if (DesignMode || Program.DSetTALRANIA == null)
                return;
            if (txtStockID.Text == "")
                txtStockID.Text = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockId);
            dtpTime.Value = DateTime.Now;
            RequestLimit();
        }

        public void SetAmount(double amount)
        {
            lblAmount.Text = amount.ToString("N0");
        }

        public void SetAverage(double average)
        {
            // A NaN average shows as "0" rather than as the text NaN.
            lblAverage.Text = double.IsNaN(average) ? "0" : average.ToString("N2");
        }

        public void SetTotalQty(double qty)
        {
            lblTotalQty.Text = qty.ToString("N0");
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode || Program.DSetTALRANIA == null)
                return;
            // The client list and the data-set events need the live data set. They are wired here,
            // not in the constructor, and are skipped in the designer.
            bsClient.DataSource = Program.DSetTALRANIA.Client;
            cboClientID.DataSource = bsClient;
            cboClientID.DisplayMember = "ClientID";
            Program.DSetTALRANIA.OnTradeLimitLastData += DSetTALRANIA_OnTradeLimitLastData;
            Program.DSetTALRANIA.OnStockBalanceData += DSetTALRANIA_OnStockBalanceData;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The handlers are detached before the base call, so no further replies get queued to
            // a handle that is going away.
            if (Program.DSetTALRANIA != null)
            {
                Program.DSetTALRANIA.OnTradeLimitLastData -= DSetTALRANIA_OnTradeLimitLastData;
                Program.DSetTALRANIA.OnStockBalanceData -= DSetTALRANIA_OnStockBalanceData;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Asks for the trading limit (buy) or the stock balance (sell) of the client and stock.
        /// </summary>
        private void RequestLimit()
        {
            // Nothing is asked until both a client and a stock are filled in.
            if (DesignMode || Program.DSetTALRANIA == null || cboClientID.Text == "" || txtStockID.Text == "")
                return;
            if (buySell == "B")
                Program.AppFrmMain.RequestTradeLimitClient(cboClientID.Text, txtStockID.Text, "RG");
            else
                Program.RTradeComm.RequestStockBalance(cboClientID.Text, txtStockID.Text, "RG");
        }

        private void DSetTALRANIA_OnTradeLimitLastData(object sender, TradeLimitDataEventArgs e)
        {
            // Limits are ignored on a sell ticket. BeginInvoke needs a created handle, so replies
            // that come before one exists are dropped.
            if (e == null || buySell != "B" || !IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)delegate
            {
                // The reply can be for any client. Only one whose client id matches the combo
                // text, ignoring case and surrounding spaces, is shown. The stock is not compared
                // here.
                if (e.ClientID.Trim().ToUpper() == cboClientID.Text.Trim().ToUpper())
                    txtLimit.Text = e.TradeLimit.ToString("N0");
            });
        }

        private void DSetTALRANIA_OnStockBalanceData(object sender, StockBalanceDataEventArgs e)
        {
            if (e == null || buySell != "S" || !IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)delegate
            {
                // A balance counts only when both the client and the stock match.
                if (e.ClientID.Trim().ToUpper() != cboClientID.Text.Trim().ToUpper() || e.StockID.Trim().ToUpper() != txtStockID.Text.Trim().ToUpper())
                    return;
                double lotSize = Program.DSetTALRANIA.GetLotSize(txtStockID.Text);
                double balance = Program.AppFrmMain.doubletryparse(e.Balance);
                // The balance goes to SendMatrix in whole lots.
                txtLimit.Text = (lotSize > 0 ? Math.Floor(balance / lotSize) : 0).ToString("N0");
            });
        }

        private bool ReadEntry(out int priceFrom, out int priceTo, out int split, out int qty, out int interval)
        {
            // Each box is read as a double and then cut to an int, so "12.7" becomes 12. All five
            // outputs are set before validation, even when the entry is rejected.
            priceFrom = (int)Program.AppFrmMain.doubletryparse(txtPriceFrom.Text);
            priceTo = (int)Program.AppFrmMain.doubletryparse(txtPriceTo.Text);
            split = (int)Program.AppFrmMain.doubletryparse(txtSplit.Text);
            qty = (int)Program.AppFrmMain.doubletryparse(txtQty.Text);
            interval = (int)Program.AppFrmMain.doubletryparse(txtInterval.Text);
            // The rules are: a client is chosen, the stock exists in the Stock table, 0 <
            // priceFrom ≤ priceTo, split ≥ 1, qty ≥ 1 and interval ≥ 0. For example, a from price
            // of 500 with a to price of 490 is rejected.
            if (cboClientID.Text == "" || Program.DSetTALRANIA.Stock.FindByStockID(txtStockID.Text) == null
                || priceFrom <= 0 || priceTo < priceFrom || split <= 0 || qty <= 0 || interval < 0)
            {
                MessageBox.Show("Entry Not Valid!!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            int priceFrom, priceTo, split, qty, interval;
            if (!ReadEntry(out priceFrom, out priceTo, out split, out qty, out interval))
                return;
            // A preview needs no confirmation and passes no limit. The window it calls reports its
            // totals back through SetAmount, SetAverage and SetTotalQty.
            Program.AppFrmMain.SetMatrix(cboClientID.Text, txtStockID.Text, priceFrom, priceTo, split, qty, dtpTime.Value, interval, buySell);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            int priceFrom, priceTo, split, qty, interval;
            if (!ReadEntry(out priceFrom, out priceTo, out split, out qty, out interval))
                return;
            // The No button is the default, so pressing Enter cancels the send. Prices are shown
            // in invariant culture.
            if (MessageBox.Show("Send order matrix " + txtStockID.Text + " " + priceFrom.ToString(CultureInfo.InvariantCulture) + " - " + priceTo.ToString(CultureInfo.InvariantCulture) + "?",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // The limit box is passed in both of the last two arguments. On a sell ticket that
            // value is the balance in whole lots.
            Program.AppFrmMain.SendMatrix(cboClientID.Text, txtStockID.Text, priceFrom, priceTo, split, qty, dtpTime.Value, interval, buySell,
                Program.AppFrmMain.doubletryparse(txtLimit.Text), Program.AppFrmMain.doubletryparse(txtLimit.Text));
        }
    }
}
