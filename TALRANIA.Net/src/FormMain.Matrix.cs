/*
 * These methods support the main trading window. Price and percent helpers fill edit boxes, and a
 * client's holdings are listed on a grid in whole lots. Quotes and lot sizes are read from the
 * shared data set. A shared list, Program.ListFormStock, records which stock and link group each
 * child form shows, and OnStockIDChange is raised so forms in the same group follow along.
 * SetMatrix builds a preview of a price-by-time order matrix, while SendMatrix queues the real
 * timed orders into MatrixQueue. When called, SendOrderMatrix and SendOrderSplit send each due
 * order as a framed RTOrderSaveDataRequest, record it in the data set, pause for HTBOTTOM
 * milliseconds and drop it from its queue.
 */
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Derives a price or amount from the price in PriceQty and the percent in Percent, and
        /// writes it to Value as a whole number with thousands grouping. Flag 1 raises the price by
        /// the percent and Flag 3 lowers it; both are floored through PriceFraksi.FloorPriceFraksi.
        /// Flag 2 gives the floored percent of the price. For example, price 1000, percent 5 and
        /// Flag 2 give 0.05 * 1000 = 50, so Value shows "50". Any other Flag writes "0". A zero
        /// price leaves Value untouched.
        /// </summary>
        public void ProcessArmPercent(Janus.Windows.GridEX.EditControls.NumericEditBox PriceQty, Janus.Windows.GridEX.EditControls.NumericEditBox Value, Janus.Windows.GridEX.EditControls.NumericEditBox Percent, int Flag)
        {
            double Price = doubletryparse(PriceQty.Text);
            if (Price != 0)
            {
                // The box holds a whole percent, so 5 becomes 0.05 before it multiplies the price.
                double percent = (doubletryparse(Percent.Text) / 100);
                double _value = 0;
                if (Flag == 1)
                {
                    _value = PriceFraksi.FloorPriceFraksi(Price + (percent * Price));
                }
                else if (Flag == 2)
                {
                    _value = Math.Floor(percent * Price);
                }
                else if (Flag == 3)
                {
                    _value = PriceFraksi.FloorPriceFraksi(Price - (percent * Price));
                }
                Value.Text = _value.ToString("#,##0");
            }
        }
        /// <summary>
        /// Clamps a percent box. Text is set to "0" when absolute() reports true, and anything
        /// above 100 is set to "100", so "150" becomes "100". The reset runs first, so a reset
        /// value never reaches the cap check.
        /// </summary>
        public void ValidasiPercent(Janus.Windows.GridEX.EditControls.NumericEditBox Percent)
        {
            if (absolute(Percent.Text))
            {
                Percent.Text = "0";
            }
            if (doubletryparse(Percent.Text) > 100)
                Percent.Text = "100";
        }
        /// <summary>
        /// Returns a progress label built from the current count, then advances the caller's
        /// counter through the ref parameter. Starting at 1 with total 3, successive calls give
        /// "[1/3]", "[2/3]" and "[3/3]".
        /// </summary>
        public string ArmProgres(ref int start, int total)
        {
            string mss = "[" + start.ToString() + "/" + total.ToString() + "]";
            start = start + 1;
            return mss;
        }
        /// <summary>
        /// Shows the ARM message in a dialog, then emails it to the helpdesk under the logged-in
        /// user id. The fixed Indonesian text asks staff to log a client's disclaimer by hand
        /// because the client's internet access failed. MessageBox.Show blocks, so the mail goes
        /// out only after the dialog is closed.
        /// </summary>
        private void DSetTALRANIA_OnArmMessageData(object sender, Data.ArmMessageEventArgs e)
        {
            MessageBox.Show(e.ArmMessage);
            string mes = "Fyi,";
            mes += "\r\n";
            mes += "\r\n";
            mes += "Nasabah berikut ini mengalami masalah dengan akses internetnya sehingga tidak bisa update disclaimer secara otomatis pada database.";
            mes += "\r\n";
            mes += "Mohon dibantu log secara manual pada database disclaimer.";
            mes += "\r\n";
            mes += "\r\n";
            mes += "Terimakasih";
            mes += "\r\n";
            mes += "\r\n";
            mes += "Note : ";
            mes += "\r\n";
            mes += e.ArmMessage;
            SendMail(Program.DSetTALRANIA.LoginData.UserId, "Activasi Arm via Email", mes);
        }
        /// <summary>
        /// Refills the grid with one row per stock the client holds at least one whole lot of. The
        /// row shows the stock, the lots, the average price, the market price and the close price.
        /// The grid is cleared first, so repeated calls do not stack rows.
        /// </summary>
        public void DrawGrid(string ClientID, Janus.Windows.GridEX.GridEX grid)
        {
            var client_stocks = Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + ClientID + "'");
            grid.ClearItems();
            if (client_stocks.Length > 0)
            {
                for (int i = 0; i < client_stocks.Length; i++)
                {
                    var client_stock = (S21DSet.Client_StockRow)client_stocks[i];
                    // Available shares are balance plus buys minus sells minus open offers. The
                    // values are converted with the invariant culture so stored numbers parse the
                    // same on any locale. For example, 1000 + 500 - 200 - 100 = 1200 shares.
                    double balance = Convert.ToDouble(client_stock.Balance, System.Globalization.CultureInfo.InvariantCulture) + Convert.ToDouble(client_stock.Buy, System.Globalization.CultureInfo.InvariantCulture) - Convert.ToDouble(client_stock.Sell, System.Globalization.CultureInfo.InvariantCulture) - Convert.ToDouble(client_stock.Offer, System.Globalization.CultureInfo.InvariantCulture);
                    double LotInShares = Program.DSetTALRANIA.GetLotSize(client_stock.StockID);
                    // Converts shares to whole lots, rounding down: 1200 shares with a lot of 100
                    // give 12. A partial lot such as 50 shares gives 0, and that row is skipped
                    // below.
                    balance = Math.Floor(balance / LotInShares);
                    if (balance > 0)
                    {
                        Janus.Windows.GridEX.GridEXRow gRow = grid.AddItem();
                        gRow.BeginEdit();
                        gRow.Cells[0].Value = client_stock.StockID;
                        gRow.Cells[1].Value = balance.ToString("#,##0");
                        gRow.Cells[2].Value = client_stock.AvgPrice;//AvgPrice
                        gRow.Cells[3].Value = client_stock.MarketPrice;//Market
                        gRow.Cells[4].Value = client_stock.ClosePrice;
                        gRow.EndEdit();
                    }
                }
            }
        }
        public string VolumeSyarat(string vol)
        {
            return (Convert.ToDouble(vol) * 100).ToString();
        }
        /// <summary>
        /// Returns the last traded price when it is positive. Otherwise it returns the close price,
        /// truncated to an int. It returns 0 when no quote row is cached for the code.
        /// </summary>
        public int getlastdone(string StockID)
        {
            S21DSet.QuoteRow[] rows = (S21DSet.QuoteRow[])Program.DSetTALRANIA.Quote.Select("Code = '" + StockID + "'");

            if (rows.Length > 0)
            {

                if (rows[0].LastTradedPrice > 0)
                {
                    return rows[0].LastTradedPrice;
                }
                else
                {
                    return (int)rows[0].ClosePrice;
                }
            }
            return 0;
        }
        /// <summary>
        /// Works only for a stock whose quote is already cached. It drops the subscription and the
        /// cached row, then subscribes again and sends a new quote request.
        /// </summary>
        public void RefreshQoute(string StockID)
        {
            S21DSet.QuoteRow[] rows = (S21DSet.QuoteRow[])Program.DSetTALRANIA.Quote.Select("Code = '" + StockID + "'");
            if (rows.Length > 0)
            {
                Program.IqpInfoComm.DeinterestingOnQuote(StockID);
                Program.DSetTALRANIA.Quote.RemoveQuoteRow(rows[0]);
                Program.IqpInfoComm.InterestingOnQuote(StockID);
                send_quote_subscribtion(StockID);
            }

        }
        /// <summary>
        /// Returns the stock's Lot column as a whole number of shares. It returns 0 when the stock
        /// is unknown or its lot does not parse to a positive value. The matrix sender uses this
        /// for LotInShare, while sendOrderData uses GetLotSize.
        /// </summary>
        public int getLotInShare(string StockID)
        {
            S21DSet.StockRow[] rows = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockID = '" + StockID + "'");
            if (rows.Length > 0 && doubletryparse(rows[0].Lot) > 0)
            {
                return (int)doubletryparse(rows[0].Lot);
            }
            return 0;
        }
        /// <summary>
        /// Turns the label into a full-size placeholder in the selected theme colours. It tells the
        /// user to log in with a PIN before using the named feature.
        /// </summary>
        public void GetBlockLogin(Label lbl, string txt)
        {
            lbl.Text = "Please login PIN first to access " + txt;
            lbl.Dock = DockStyle.Fill;
            lbl.BackColor = Program.SelectedThemesColor.BackColor;
            lbl.ForeColor = Program.SelectedThemesColor.ForeColor;
        }
        /// <summary>
        /// Sends a plain mail over SMTP from a fixed address that shows the given display name. The
        /// mail goes to one fixed recipient and is copied to the helpdesk and IT support addresses.
        /// Send is synchronous, so the caller waits for the server, and any SmtpException reaches
        /// the caller.
        /// </summary>
        public void SendMail(string from, string subject, string body)
        {
            System.Net.Mail.MailAddress Sender = new System.Net.Mail.MailAddress("helpdesk@mail.example ", from);
            System.Net.Mail.MailAddress OurEmail = new System.Net.Mail.MailAddress(" helpdesk@mail.example ", "Vas Cso");
            System.Net.Mail.MailAddress Helpdesk = new System.Net.Mail.MailAddress(" helpdesk@mail.example ", "S-Trade Helpdesk");
            System.Net.Mail.MailAddress ItSupport = new System.Net.Mail.MailAddress(" helpdesk@mail.example ", "IT Support");

            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();

            smtp.Host = "";
            smtp.Port = 25;
            smtp.UseDefaultCredentials = false;
            smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            smtp.EnableSsl = false; //Depends upon your server security
            smtp.Credentials = new System.Net.NetworkCredential(Sender.Address, "");

            System.Net.Mail.MailMessage mails = new System.Net.Mail.MailMessage(Sender, OurEmail);
            mails.Subject = subject;
            mails.Body = body;
            mails.CC.Add(Helpdesk);
            mails.CC.Add(ItSupport);
            smtp.Send(mails);
        }
        /// <summary>
        /// Opens an order-tracking child form inside this MDI parent. The form is shown before the
        /// tracking request is made for the given stock, price and market order id.
        /// </summary>
        public void DisplayOrderTracking(string StockID, string Price, string MarketOrderID)
        {
            TALRANIA.Net.FormChild.Form355 f355 = new Net.FormChild.Form355();
            f355.MdiParent = this;
            f355.Show();
            f355.requestOrderTracking(StockID, Price, MarketOrderID);
        }
        /// <summary>
        /// Pre-subscribes quotes for every known stock code that starts with a code of exactly
        /// three characters. Codes without a hyphen also get their "NG" variant. For example, "XYZ"
        /// matching "XYZA" and "XYZ-W" subscribes XYZA, XYZANG and XYZ-W.
        /// </summary>
        public void PreRequestStock(string StockID)
        {
            if (StockID.Length == 3)
            {
                List<string> myOptions = new List<string>(Program.AppFrmMain.ListStockID);
                // The length check above uses the raw text, while matching uses the trimmed,
                // upper-cased text, so lower-case input still finds upper-case codes.
                string pre = StockID.Trim().ToUpper();
                List<string> foundStringsList = myOptions.FindAll(x => x.StartsWith(pre));
                for (int i = 0; i < foundStringsList.Count; i++)
                {
                    send_quote_subscribtion(foundStringsList[i]);
                    if (!foundStringsList[i].Contains("-"))
                    {
                        send_quote_subscribtion(foundStringsList[i] + "NG");
                    }
                }
            }
        }
        /// <summary>
        /// Returns false without a message when the combo has no items. It returns false and tells
        /// the user when the value has no exact match, which FindStringExact checks without regard
        /// to case. Otherwise it returns true.
        /// </summary>
        public bool findComboItem(ComboBox x, string value)
        {
            if (x.Items.Count == 0)
                return false;
            if (x.FindStringExact(value) == -1)
            {
                MessageBox.Show(value + " is not in list");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends every client id from the data set to the combo; existing items are not removed.
        /// If any items result, the selection follows Program.isClientIDSort. Mode 1 sets the text
        /// to the priority client, mode 2 restores the saved index, and any other value selects the
        /// first item.
        /// </summary>
        public void GetClientID(ComboBox cboClientID = null)
        {
            foreach (S21DSet.ClientRow dr in Program.DSetTALRANIA.Client)
            {
                Console.WriteLine(dr.ClientID);
                cboClientID.Items.Add(dr.ClientID);
            }
            if (cboClientID.Items.Count > 0)
            {
                if (Program.isClientIDSort == 1) //multi form
                {
                    cboClientID.Text = Program.ClientPriority;
                }
                else if (Program.isClientIDSort == 2) //multi window
                {
                    cboClientID.SelectedIndex = Program.ClientIDSelectedIndex;
                }
                else
                { //not multi
                    cboClientID.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Raised so that forms sharing a link group can switch to the stock another form chose.
        /// </summary>
        public event EventHandler<OnStockIDChangeEventArgs> OnStockIDChange;
        /// <summary>
        /// Raises OnStockIDChange with link 0 and no form name. It skips the ListFormStock
        /// bookkeeping done by OnStockIDChangeInvoke.
        /// </summary>
        public void OnStockIDChangeMatrixInvoke(string StockID)
        {
            if (OnStockIDChange != null)
            {
                OnStockIDChange(this, new OnStockIDChangeEventArgs(StockID, 0, ""));
            }
        }
        /// <summary>
        /// Records a form's stock and link in Program.ListFormStock, keyed by form name with case
        /// ignored. It raises OnStockIDChange only when the form is linked (a non-zero link) and
        /// more than one form shares that link. For example, "Form1" on link 2 choosing "ABCD"
        /// while another form also uses link 2 updates the entry, sets AllLastStockID to "ABCD" and
        /// raises the event.
        /// </summary>
        public void OnStockIDChangeInvoke(string StockID, int _Link = 0, string _Name = "", bool isStock = true)
        {
            // Jika sedang dalam mode COmbine Form
            string _MainLink = "";

            // For a non-stock caller, the code comes from the first form in the same link group
            // that has a code, so the caller adopts the group's stock rather than its own.
            if (!isStock)
            {
                LinkStocks findNamawindow = Program.ListFormStock.FirstOrDefault(x => x.Link == _Link && x.Code != "");
                if (findNamawindow != null)
                {
                    _MainLink = string.IsNullOrEmpty(findNamawindow.Code) ? "" : findNamawindow.Code;
                }
            }

            StockID = string.IsNullOrEmpty(_MainLink) ? StockID : _MainLink;
            LinkStocks Find_a_FormName = Program.ListFormStock.Find(x => x.Name.Equals(_Name, StringComparison.CurrentCultureIgnoreCase));
            if (Find_a_FormName == null)
            {
                Program.ListFormStock.Add(new LinkStocks() { Name = _Name, Code = StockID, Link = _Link });
            }
            else
            {
                // When a form moves to a different link, it takes the new group's code if one was
                // found. Otherwise it keeps its own stored code and ignores the StockID passed in.
                if (Find_a_FormName.Link != _Link)
                {
                    StockID = string.IsNullOrEmpty(_MainLink) ? Find_a_FormName.Code : _MainLink;
                }
                // Nothing changed, so no event is raised; this stops linked forms from echoing the
                // same change back and forth.
                if (Find_a_FormName.Link == _Link && Find_a_FormName.Code == StockID)
                {
                    return;
                }
                Find_a_FormName.Link = _Link;
                Find_a_FormName.Code = StockID;
            }
            // An empty code, for example when neither the group nor the form has one, stops here.
            // The entry has already been updated by this point.
            if (string.IsNullOrEmpty(StockID))
            {
                return;
            }
            Program.AllLastStockID = StockID;
            // Link 0 means the form is unlinked. The last stock is still remembered, but no other
            // form is told.
            if (_Link == 0)
            {
                return;
            }
            if (OnStockIDChange != null)
            {
                List<LinkStocks> FindAll = Program.ListFormStock.FindAll(x => x.Link == _Link);
                // Only one entry on this link means no other form needs to follow.
                if (FindAll != null && FindAll.Count > 1)
                {
                    Console.WriteLine("Invoke " + _Name + " | " + _Link.ToString() + " | " + StockID);
                    OnStockIDChange(this, new OnStockIDChangeEventArgs(StockID, _Link, _Name));
                }
            }
        }
        /// <summary>
        /// Reports whether a stock change should apply between two forms. The codes must differ,
        /// ignoring case, and the forms must share a link or a name. For example, links 3 and 3
        /// with "abcd" and "ABCD" give false, while links 3 and 3 with "ABCD" and "WXYZ" give true.
        /// </summary>
        public bool ChangeStock(string Code1, string Code2, string Name1, string Name2, int Link1, int Link2)
        {
            bool Result = false;
            if (Link1 == Link2 && Code1.ToUpper() != Code2.ToUpper())
            {
                Result = true;
            }
            else if (Name1 == Name2 && Code1.ToUpper() != Code2.ToUpper())
            {
                Result = true;
            }
            if (Result)
            {
                Console.WriteLine("Result " + Name1 + " | " + Code2);
            }
            return Result;
        }
        /// <summary>
        /// Finds or creates this form's ListFormStock entry and applies it. The entry's code goes
        /// into the combo, and its link goes to the form when the form shows links. Both are kept
        /// in LastCode and LastLink.
        /// </summary>
        public void GetStockLink(FormChild.FormChild form, ComboBox comboBox = null)
        {
            LinkStocks LinkStocks = new LinkStocks();
            string frmName = form.Name;
            // Several Form600 windows share one name, so the instance count is appended to give
            // each its own entry.
            if (frmName == "Form600")
            {
                frmName = form.Name + ((FormChild.Form600)form).Form600CountMe.ToString();
            }
            LinkStocks Find_a_FormName = Program.ListFormStock.Find(x => x.Name.Equals(frmName, StringComparison.CurrentCultureIgnoreCase));
            if (Find_a_FormName != null)
            {
                LinkStocks = Find_a_FormName;
            }
            else
            {
                // A new entry starts on link 0 with the last stock chosen anywhere, or a fixed
                // default code when none was chosen yet. It is added to the shared list so later
                // lookups find it.
                LinkStocks.Code = string.IsNullOrEmpty(Program.AllLastStockID) ? "AALI" : Program.AllLastStockID;
                LinkStocks.Name = frmName;
                LinkStocks.Link = 0;
                Program.ListFormStock.Add(LinkStocks);
            }
            if (comboBox != null)
            {
                comboBox.Text = LinkStocks.Code;
            }
            if (form.ShowLink)
            {
                form.LinkStock = LinkStocks.Link;
            }
            LastCode = LinkStocks.Code;
            LastLink = LinkStocks.Link;
        }
        /// <summary>
        /// Builds an IQP subscription frame for one code, limited to high, low, the first bids and
        /// offers, open, previous close and the index change fields. The frame is sent as UTF-8
        /// bytes over the IQP connection.
        /// </summary>
        private static void send_quote_subscribtion_Index(string StockCodeA)
        {
            TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming framing = Program.IqpInfoComm.IQPlusFraming;
            TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData data = new TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData();
            data.Clear();
            data.SubscribeStock(StockCodeA);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.High);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Low);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.MarketBoardID1);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Bid_1);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Bid_2);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Bid_3);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.MarketBoardID2);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Offer_1);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Offer_2);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Open);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PreviousDayClosingPrice);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.MarketBoardID3);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.ReferenceIndex);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.IndexChange);
            data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.IndexChangePercentage);
            Program.AllComm.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(framing.CreateFrame(data)));
        }
        /// <summary>
        /// Raised after SetMatrix rebuilds its preview, carrying the stock code.
        /// </summary>
        public event EventHandler<OnOrderMatrixEventArgs> OnOrderMatrix;
        /// <summary>
        /// Builds the matrix preview without sending anything. TempQueue gets one order per price
        /// step and per split, where split k is timed at SendingTime plus k * interval seconds,
        /// starting from the sending time itself. ListOrderDraw gets one row per price. Suppose the
        /// price step is 1 from 100 to 104 and split is 2. That gives 5 prices * 2 = 10 queued
        /// orders and 5 draw rows, each with Qty1 and Qty2 set. A priceFrom above priceTo produces
        /// no orders or rows.
        /// </summary>
        public void SetMatrix(string ClientID, string stockid, int priceFrom, int priceTo, int split, int qty, DateTime SendingTime, int interval, string BuySell)
        {
            TempQueue.Clear();
            for (int i = 0; i < split; i++)
            {
                DateTime theTime = SendingTime.AddSeconds(i * interval);
                int fraksi = 0;
                while (priceFrom + fraksi <= priceTo)
                {
                    OrderMatrix order = new OrderMatrix();
                    order.ClientID = ClientID;
                    order.StockID = stockid;
                    order.Price = priceFrom + fraksi;
                    order.Qty = qty;
                    order.BuySell = BuySell;
                    order.SendTime = theTime;
                    order.Send = false;
                    // The step size is taken at each price, as in the draw loop below. A step of 0
                    // would never end the loop.
                    fraksi = fraksi + (int)PriceFraksi.GetPriceFraksi(priceFrom + fraksi);
                    TempQueue.Add(order);
                }
            }

            ListOrderDraw.Clear();
            // The price is advanced inside the body by the step at that price, so the draw rows
            // cover the same prices as the queue above.
            for (int i = priceFrom; i <= priceTo;)
            {
                OrderDraw DrawOrder = new OrderDraw();
                DrawOrder.Price = i;
                i += (int)PriceFraksi.GetPriceFraksi(i);
                // The draw row has ten quantity columns. A split above 10 still queues every
                // order, but only the first ten columns are filled.
                for (int x = 0; x < split; x++)
                {
                    if (x + 1 == 1)
                    {
                        DrawOrder.Qty1 = qty;
                    }
                    if (x + 1 == 2)
                    {
                        DrawOrder.Qty2 = qty;
                    }
                    if (x + 1 == 3)
                    {
                        DrawOrder.Qty3 = qty;
                    }
                    if (x + 1 == 4)
                    {
                        DrawOrder.Qty4 = qty;
                    }
                    if (x + 1 == 5)
                    {
                        DrawOrder.Qty5 = qty;
                    }
                    if (x + 1 == 6)
                    {
                        DrawOrder.Qty6 = qty;
                    }
                    if (x + 1 == 7)
                    {
                        DrawOrder.Qty7 = qty;
                    }
                    if (x + 1 == 8)
                    {
                        DrawOrder.Qty8 = qty;
                    }
                    if (x + 1 == 9)
                    {
                        DrawOrder.Qty9 = qty;
                    }
                    if (x + 1 == 10)
                    {
                        DrawOrder.Qty10 = qty;
                    }
                }

                ListOrderDraw.Add(DrawOrder);
            }
            if (OnOrderMatrix != null)
            {
                OnOrderMatrix(this, new OnOrderMatrixEventArgs(stockid));
            }
        }
        /// <summary>
        /// Queues the real matrix orders into MatrixQueue, adding to what is already there. The
        /// first batch is due one interval after SendingTime rather than at it. Each order carries
        /// the trade limit or balance left before its own share is taken.
        /// </summary>
        public void SendMatrix(string ClientID, string stockid, int priceFrom, int priceTo, int split, int qty, DateTime SendingTime, int interval, string BuySell, double TradeLimit, double Balance)
        {
            /*Balance*/
            double RemainingTradeLimit = TradeLimit;
            double RemainingBalance = Balance;
            double LotInShares = Program.DSetTALRANIA.GetLotSize(stockid);
            /*End Balance*/
            for (int i = 0; i < split; i++)
            {
                DateTime theTime = SendingTime.AddSeconds((i + 1) * interval);
                int fraksi = 0;
                while (priceFrom + fraksi <= priceTo)
                {
                    OrderMatrix order = new OrderMatrix();
                    order.ClientID = ClientID;
                    order.StockID = stockid;
                    order.Price = priceFrom + fraksi;
                    order.Qty = qty;
                    order.BuySell = BuySell;
                    order.SendTime = theTime;
                    order.TradeLimit = RemainingTradeLimit;
                    order.Balance = RemainingBalance;
                    order.Send = false;
                    if (BuySell == "B")
                    {
                        // A buy uses qty * price * lot size of the limit. With limit 1,000,000,
                        // qty 2, price 500 and lot 100, the first order carries 1,000,000 and the
                        // next carries 900,000.
                        RemainingTradeLimit = RemainingTradeLimit - (qty * order.Price * LotInShares);
                    }
                    if (BuySell == "S")
                    {
                        // A sell reduces the remaining stock balance by the order's qty in lots.
                        RemainingBalance = RemainingBalance - qty;
                    }
                    fraksi = fraksi + (int)PriceFraksi.GetPriceFraksi(priceFrom + fraksi);
                    MatrixQueue.Add(order);
                }
            }
        }
        /// <summary>
        /// Sends every queued matrix order that is unsent and due, as a regular-board limit order,
        /// then removes all sent entries. The removal is a second pass because the list cannot
        /// change while foreach walks it.
        /// </summary>
        private void SendOrderMatrix()
        {
            if (MatrixQueue.Count > 0)
            {
                int idx = 0;
                foreach (var item in MatrixQueue)
                {
                    if (!item.Send)
                    {
                        if (item.SendTime <= DateTime.Now)
                        {
                            idx++;
                            S21DSet.ClientRow client = Program.DSetTALRANIA.Client.FindByClientID(item.ClientID);
                            // This compliance id would be used only when the client is missing, but
                            // such an order is dropped before the initializer below reads client fields.
                            string CompID = "123456789054321";
                            if (client != null)
                            {
                                CompID = client.ComplianceID;
                            }
                            else
                            {
                                // The order is marked sent so the clean-up pass removes it instead
                                // of retrying it every call.
                                ShowValidasiMessage("Client not Valid!!!");
                                item.Send = true;
                                continue;
                            }
                            // Each order takes the next ClientOrderId by post-incrementing the
                            // shared counter. TradeLimit is filled only for buys and StockBalance
                            // only for sells; the other one is "0". Price and lot use invariant
                            // grouping, so a price of 1500 goes out as "1,500".
                            RTOrderSaveDataRequest DataSave = new RTOrderSaveDataRequest()
                            {
                                OrderId = "0",
                                ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(System.Globalization.CultureInfo.InvariantCulture),
                                MarketOrderId = "0",
                                OrderDate = DateTime.Now.Date.ToString("MM/dd/yy", System.Globalization.CultureInfo.InvariantCulture),
                                MarketId = "BEJ",
                                BoardId = "RG",
                                BrokerId = "",
                                BuySell = item.BuySell,
                                OrderType = "LO",
                                OrderExpire = "0",
                                ExpireTime = GetExpireTime("0", ""),
                                StockId = item.StockID,
                                StockType = "RG",
                                StockOptionId = "",
                                Scriptless = "1",
                                LotInShare = getLotInShare(item.StockID).ToString(),
                                Advertisement = "0",
                                ClientId = item.ClientID,
                                InvestorType = client.Nationality,
                                CurrencyId = "IDR",
                                CounterpartUserId = "",
                                CounterpartInvestorType = client.Nationality,
                                OrderPrice = item.Price.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture),
                                OrderLot = item.Qty.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture),
                                BasketOrder = "0",
                                BasketSendTime = "00:00:00",
                                OrderStatus = "o",
                                TradeLimit = item.BuySell == "B" ? item.TradeLimit.ToString() : "0",
                                StockBalance = item.BuySell == "S" ? item.Balance.ToString() : "0",
                                OverLimit = "0",
                                Short = "0",
                                ClientOfficeId = client.OfficeID,
                                SalesId = client.SalesPersonID,
                                DealerId = client.DealerID,
                                ControllerId = client.ControllerID,
                                DoneVolume = "0",
                                EntryTime = DateTime.Now.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                                SaveStatus = "O",
                                UserId = Program.DSetTALRANIA.LoginData.UserId,
                                NewClientId = item.ClientID,
                                NewInvestorType = client.Nationality,
                                NewTradeLimit = "0",
                                NewOverLimit = "0",
                                Liquidity = GetLiquidity(item.StockID),
                                CurrentRatio = "0",
                                Counter = "0",
                                TotalCounterSplit = "0",
                                OldLot = item.Qty.ToString(),
                                PrevOrderId = "0",
                                ComplianceID = CompID
                            };
                            // The frame is sent first and then stored in the local order data. The
                            // pause blocks the calling thread for HTBOTTOM milliseconds between
                            // orders, and Send is set only after it.
                            Program.AllComm.SendDataRT(_RTframing.CreateFrame(DataSave, 0));
                            Program.DSetTALRANIA.AddDataOrder(DataSave);
                            Thread.Sleep(HTBOTTOM);
                            item.Send = true;
                        }
                    }
                }
                // Walks from the end so removing an item does not shift the indices still to be
                // checked.
                for (int i = MatrixQueue.Count; i > 0; i--)
                {
                    if (MatrixQueue[i - 1].Send)
                    {
                        MatrixQueue.RemoveAt(i - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Sends every due split order through sendOrderData, then removes and logs it. The due
        /// items are copied with ToList first, so removing them from Program.ListOrderSplit inside
        /// the loop does not break the enumeration.
        /// </summary>
        private void SendOrderSplit()
        {
            if (Program.ListOrderSplit.Count > 0)
            {
                List<Program.OrderSplit> send = Program.ListOrderSplit.Where(x => x.SendTime <= DateTime.Now).ToList();
                if (send == null)
                {
                    return;
                }
                if (send.Count <= 0)
                {
                    return;
                }
                foreach (var item in send)
                {
                    if (!item.Send)
                    {
                        // Send is set before the call, so a repeat pass over the same item skips
                        // it.
                        item.Send = true;
                        sendOrderData(item.ClientID, item.Board, item.BuySell, item.StockID, item.Price.ToString(), item.Qty.ToString(), item.TradeLimit.ToString(), item.Balance.ToString(), item.OrderExpire, item.Day, item.TotalCounterSplit, item.OrderBasket, item.BasketSendTime, item.ClientOrderId);
                        Program.ListOrderSplit.Remove(item);
                        Program.LogOrder("Send COid = " + item.ClientOrderId + " |ClientID = " + item.ClientID + " |StockID = " + item.StockID + " | BuySell = " + item.BuySell + " |Price = " + item.Price + " |Lot = " + item.Qty + " | Time = " + item.SendTime.ToString("HH:mm:ss fff") + " | Send " + DateTime.Now.ToString("HH:mm:ss fff"));
                    }
                }
            }
        }
        /// <summary>
        /// Shows how many split orders are pending, then logs each and removes it from the list. It
        /// walks a copy so removal is allowed. It returns at once when the list is empty.
        /// </summary>
        public void ClaerAllSplit()
        {
            if (Program.ListOrderSplit.Count <= 0)
            {
                return;
            }
            ShowValidasiMessage("Claer Split " + Program.ListOrderSplit.Count.ToString() + " Data");
            foreach (var item in Program.ListOrderSplit.ToList())
            {
                Program.LogOrder("Clear COid = " + item.ClientOrderId + " |ClientID = " + item.ClientID + " |StockID = " + item.StockID + " | BuySell = " + item.BuySell + " |Price = " + item.Price + " |Lot = " + item.Qty + " | Time = " + item.SendTime.ToString("HH:mm:ss fff") + " | Send " + DateTime.Now.ToString("HH:mm:ss fff"));
                Program.ListOrderSplit.Remove(item);
            }
        }
        /// <summary>
        /// Builds, sends and stores one order from text values. It stops with a message when the
        /// client id is not in the data set. The order type and expiry come from GeOrderType and
        /// GetExpireTime for the given expire code. A code containing "-W", with case ignored, is
        /// sent as stock type "WR" and any other as "RG". Price, lot and OldLot use invariant
        /// grouping with no decimals, so a parsed price of 1500.7 goes out as "1,501".
        /// </summary>
        public void sendOrderData(string ClientID, string Board, string BuySell, string StockID, string thePrice, string theQty, string theLimit = "0", string theBal = "0", string OrderExpire = "0", string day = "0", string TotalCounterSplit = "0", string OrderBasket = "0", string BasketSendTime = "00:00:00", string ClientOID = "")
        {
            S21DSet.ClientRow client = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            if (client == null)
            {
                Program.AppFrmMain.ShowValidasiMessage("Client not Valid!!!");
                return;
            }
            double price = doubletryparse(thePrice);
            double vol = doubletryparse(theQty);
            double tLimit = doubletryparse(theLimit);
            double tBalance = doubletryparse(theBal);
            // An empty ClientOID takes the next value of the shared counter. A supplied one is
            // sent as given, so split orders keep the id they were created with.
            var MyClientId = string.IsNullOrEmpty(ClientOID) ? (Program.DSetTALRANIA.ClientOrderId++).ToString(System.Globalization.CultureInfo.InvariantCulture) : ClientOID;
            RTOrderSaveDataRequest DataSave = new RTOrderSaveDataRequest()
            {
                OrderId = "0",
                ClientOrderId = MyClientId,
                MarketOrderId = "0",
                OrderDate = DateTime.Now.Date.ToString("MM/dd/yy", System.Globalization.CultureInfo.InvariantCulture),
                MarketId = "BEJ",
                BoardId = Board, // code ,RG ,TS
                BrokerId = "",
                BuySell = BuySell,
                OrderType = GeOrderType(OrderExpire),
                OrderExpire = OrderExpire, // Timeout , GFE,Day
                ExpireTime = GetExpireTime(OrderExpire, day),
                StockId = StockID,
                StockType = StockID.ToUpper().Contains("-W") ? "WR" : "RG",
                StockOptionId = "",
                Scriptless = "1",
                LotInShare = Program.DSetTALRANIA.GetLotSize(StockID).ToString(),
                Advertisement = "0",
                ClientId = ClientID,
                InvestorType = client.Nationality,
                CurrencyId = "IDR",
                CounterpartUserId = "",
                CounterpartInvestorType = client.Nationality,
                OrderPrice = price.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture),
                OrderLot = vol.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture),
                BasketOrder = OrderBasket,
                BasketSendTime = BasketSendTime,
                OrderStatus = "o",
                TradeLimit = tLimit.ToString(),
                StockBalance = tBalance.ToString(),
                OverLimit = "0",
                Short = "0",
                ClientOfficeId = client.OfficeID,
                SalesId = client.SalesPersonID,
                DealerId = client.DealerID,
                ControllerId = client.ControllerID,
                DoneVolume = "0",
                EntryTime = DateTime.Now.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                SaveStatus = "O",
                UserId = Program.DSetTALRANIA.LoginData.UserId,
                NewClientId = ClientID,
                NewInvestorType = client.Nationality,
                NewTradeLimit = "0",
                NewOverLimit = "0",
                Liquidity = GetLiquidity(StockID),
                CurrentRatio = "0",
                Counter = "0",
                TotalCounterSplit = TotalCounterSplit,
                OldLot = vol.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture),
                PrevOrderId = "0",
                ComplianceID = client.ComplianceID,
                HandleInst = "2",
                OrderIdInduk = "0",
                Persentase = "0"
            };
            // As in the matrix path, the frame goes out first, then the order is stored locally,
            // then the thread pauses for HTBOTTOM milliseconds.
            Program.AllComm.SendDataRT(_RTframing.CreateFrame(DataSave, 0));
            Program.DSetTALRANIA.AddDataOrder(DataSave);
            Thread.Sleep(HTBOTTOM);
        }
    }
}
