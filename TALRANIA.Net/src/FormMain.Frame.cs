/*
 * Places new and amended orders on the remote-trading link, computes the order amounts and client
 * ratio that the amend request uses, and runs the form's title-bar dragging, edge resizing,
 * maximise toggle, idle logout and menu label highlighting. SendOrder and SendAmendOrder each fill
 * an RTOrderSaveDataRequest, frame it with _RTframing, send it through Program.AllComm and then
 * record it locally with AddDataOrder. Both draw their client order number from the shared
 * ClientOrderId counter. GetCurrentRatio combines the Client, Client_Cash and Client_Stock tables
 * with getBidAmount, and the Request methods pass queries on to Program.RTradeComm. Panel mouse
 * handlers lead to ResizeForm or MoveForm, which give the drag to Windows and fall back to
 * TrackMouse when user32 cannot be loaded.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALRANIA.Net.Properties;
using TALRANIA.Net.Data;
using System.Collections;
using System.Drawing;

using TALRANIA.ProtocolFraming.RemoteTrading;
using System.Globalization;
using System.Threading;

namespace TALRANIA.Net
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Send Order
        /// <summary>
        /// Builds and sends a new regular-board order for a client. All numeric inputs arrive as
        /// strings and go through doubletryparse before they are formatted into the request.
        /// </summary>
        public void SendOrder(string ClientID, string BuySell, string StockID, string thePrice, string theQty, string theLimit, string theBal, string OrderExpire, string day)
        {
            // An unknown client stops the order before any request field is filled or a sequence
            // number is used, so the counter only advances for orders that are actually sent.
            S21DSet.ClientRow drow = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            if (drow == null)
            {
                Program.AppFrmMain.ShowValidasiMessage("Client not Valid!!!");
                return;
            }

            double price = doubletryparse(thePrice);
            double qty = doubletryparse(theQty);
            double theLimitvalue = doubletryparse(theLimit);
            double theBalvalue = doubletryparse(theBal);

            RTOrderSaveDataRequest orderRequest = new RTOrderSaveDataRequest();

            orderRequest.OrderId = "0";
            // Post-increment sends the current counter value and leaves the next one for the
            // following order. For example, a counter at 41 sends "41" and is left at 42. Every
            // call to either send method uses up one number.
            orderRequest.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
            orderRequest.MarketOrderId = "0";
            // InvariantCulture keeps '/' as the date separator, as SendAmendOrder does for the
            // same field.
            orderRequest.OrderDate = DateTime.Now.Date.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
            orderRequest.MarketId = "BEJ";
            orderRequest.BoardId = "RG";
            orderRequest.BrokerId = "";
            orderRequest.BuySell = BuySell;
            // Order type and expiry time are both derived from the same OrderExpire code, so the
            // two fields stay consistent with each other.
            orderRequest.OrderType = GeOrderType(OrderExpire);
            orderRequest.OrderExpire = OrderExpire;
            orderRequest.ExpireTime = GetExpireTime(OrderExpire, "");
            orderRequest.StockId = StockID;
            orderRequest.StockType = "RG";
            orderRequest.StockOptionId = "";
            orderRequest.Scriptless = "1";
            // The lot size comes from the local dataset for this stock, not from the caller.
            orderRequest.LotInShare = Program.DSetTALRANIA.GetLotSize(StockID).ToString();
            orderRequest.Advertisement = "0";
            orderRequest.ClientId = ClientID;
            orderRequest.InvestorType = drow.Nationality;
            orderRequest.CurrencyId = "IDR";
            orderRequest.CounterpartUserId = "";
            orderRequest.CounterpartInvestorType = drow.Nationality;
            // The N0 format rounds to a whole number and inserts the current culture's group
            // separator. For example, 1500.4 becomes "1,500" under an en-US culture.
            orderRequest.OrderPrice = price.ToString("N0");
            orderRequest.OrderLot = qty.ToString("N0");
            orderRequest.BasketOrder = "0";
            orderRequest.BasketSendTime = "00:00:00";
            orderRequest.OrderStatus = "o";
            orderRequest.TradeLimit = theLimitvalue.ToString();
            orderRequest.StockBalance = theBalvalue.ToString();
            orderRequest.OverLimit = "0";
            orderRequest.Short = "0";
            orderRequest.ClientOfficeId = drow.OfficeID;
            orderRequest.SalesId = drow.SalesPersonID;
            orderRequest.DealerId = drow.DealerID;
            orderRequest.ControllerId = drow.ControllerID;
            orderRequest.DoneVolume = "0";
            orderRequest.EntryTime = DateTime.Now.ToString("HH:mm:ss");
            orderRequest.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
            orderRequest.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
            orderRequest.SaveStatus = "O";
            orderRequest.UserId = Program.DSetTALRANIA.LoginData.UserId;
            orderRequest.NewClientId = ClientID;
            orderRequest.NewInvestorType = drow.Nationality;
            orderRequest.NewTradeLimit = "0";
            orderRequest.NewOverLimit = "0";
            orderRequest.Liquidity = "0";
            orderRequest.CurrentRatio = "0";
            orderRequest.Counter = "0";
            orderRequest.TotalCounterSplit = "0";
            orderRequest.OldLot = qty.ToString();
            orderRequest.PrevOrderId = "0";
            orderRequest.ComplianceID = drow.ComplianceID;
            orderRequest.PrevDoneVolume = "0";
            
            // The order of steps is fixed: the frame is built from the filled request, sent, and
            // only then added to the local order store. A send that throws therefore leaves
            // nothing recorded locally.
            byte[] data = _RTframing.CreateFrame(orderRequest, 0);
            Program.AllComm.SendDataRT(data);
            Program.DSetTALRANIA.AddDataOrder(orderRequest);

            // Blocks the calling thread for 15 ms after each order, so a burst of calls is spaced
            // out by at least that much.
            Thread.Sleep(15);
        }

        /// <summary>
        /// Re-sends an existing order with a new price, copying most fields from its stored row and
        /// client.
        /// </summary>
        public void SendAmendOrder(string OrderID, string NewPrice, string TradeLimit, string Balance)
        {
            S21DSet.OrderRow orderData = S21DSet.Helper.Order.GetSingleByOrderID(OrderID);
            var clientData = S21DSet.Helper.Client.GetByClientID(orderData.ClientID);

            // Falls back to a fixed default compliance ID when no client row is found. The office,
            // sales, dealer and controller IDs fall back to empty strings in the same case.
            string complianceId = "123456789054321";
            if (clientData != null)
                complianceId = clientData.ComplianceID;

            RTOrderSaveDataRequest orderRequest = new RTOrderSaveDataRequest();

            orderRequest.OrderId = orderData.OrderID;
            orderRequest.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
            orderRequest.MarketOrderId = orderData.MarketOrderID;
            // Uses DateTime.Now rather than its Date part, but the format holds no time fields, so
            // the output matches SendOrder's.
            orderRequest.OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
            orderRequest.MarketId = orderData.MarketID;
            orderRequest.BoardId = orderData.BoardID;
            orderRequest.BrokerId = "";
            orderRequest.BuySell = orderData.BuySell;
            orderRequest.OrderType = "LO";
            orderRequest.OrderExpire = orderData.OrderExpire;
            orderRequest.ExpireTime = GetExpireTime("0", "");
            orderRequest.StockId = orderData.StockID;
            orderRequest.StockType = "";
            orderRequest.StockOptionId = "";
            orderRequest.Scriptless = "1";
            orderRequest.LotInShare = orderData.LotInShare;
            orderRequest.Advertisement = "0";
            orderRequest.ClientId = orderData.ClientID;
            orderRequest.InvestorType = orderData.Nationality;
            orderRequest.CurrencyId = "IDR";
            orderRequest.CounterpartUserId = "";
            orderRequest.CounterpartInvestorType = "";
            orderRequest.OrderPrice = NewPrice;
            orderRequest.OrderLot = orderData.OrderLot.ToString("N0");
            orderRequest.BasketOrder = orderData.BasketOrder == "Y" ? "1" : "0";
            orderRequest.BasketSendTime = "00:00:00";
            orderRequest.OrderStatus = orderData.OrderStatus;
            // Only a buy carries the caller's trade limit and only a sell carries the stock
            // balance. The other field is sent as "0", and any BuySell value other than B or S
            // gets "0" in both.
            orderRequest.TradeLimit = orderData.BuySell == "B" ? TradeLimit : "0";
            orderRequest.StockBalance = orderData.BuySell == "S" ? Balance : "0";
            orderRequest.OverLimit = "0";
            orderRequest.Short = "0";
            orderRequest.ClientOfficeId = clientData != null ? clientData.OfficeID : "";
            orderRequest.SalesId = clientData != null ? clientData.SalesPersonID : "";
            orderRequest.DealerId = clientData != null ? clientData.DealerID : "";
            orderRequest.ControllerId = clientData != null ? clientData.ControllerID : "";
            orderRequest.DoneVolume = orderData.DoneVolume.ToString();
            orderRequest.EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            orderRequest.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
            orderRequest.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
            // An order whose stored status is "B" is saved with lower-case "a"; every other status
            // is saved with "A".
            orderRequest.SaveStatus = orderData.OrderStatus == "B" ? "a" : "A";
            orderRequest.UserId = Program.DSetTALRANIA.LoginData.UserId;
            orderRequest.NewClientId = orderData.ClientID;
            orderRequest.NewInvestorType = clientData != null ? clientData.Nationality : orderData.Nationality;
            orderRequest.NewTradeLimit = TradeLimit;
            orderRequest.NewOverLimit = "0";
            orderRequest.Liquidity = GetLiquidity(orderData.StockID);
            // Flag 1 leaves pending bids out of the equity sum, and the potential bid is 0, so the
            // ratio reflects only current cash and holdings.
            orderRequest.CurrentRatio = GetCurrentRatio(orderData.ClientID, 1, 0).ToString();
            orderRequest.Counter = "0";
            orderRequest.TotalCounterSplit = "1";
            orderRequest.OldLot = orderData.OrderLot.ToString("N0");
            // OrderId and PrevOrderId both carry the original order's ID, which ties the amendment
            // to the order it replaces.
            orderRequest.PrevOrderId = orderData.OrderID;
            orderRequest.ComplianceID = complianceId;

            // The local row is marked amended and timestamped before sending. AcceptChanges then
            // commits every pending change in the whole Order table, not only this row.
            orderData.OrderStatus = "A";
            orderData.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            Program.DSetTALRANIA.Order.AcceptChanges();

            byte[] data = _RTframing.CreateFrame(orderRequest, 0);
            Program.AllComm.SendDataRT(data);
            Program.DSetTALRANIA.AddDataOrder(orderRequest);
        }
        #endregion

        /// <summary>
        /// Sums Qty over every entry in TempQueue; an empty queue gives 0.
        /// </summary>
        public double GetMatrixQty()
        {
            double tqty = 0;
            for (int j = 0; j < TempQueue.Count; j++)
            {
                tqty += TempQueue[j].Qty;
            }
            return tqty;
        }

        /// <summary>
        /// Sums quantity times price times the stock's lot size over TempQueue. For example,
        /// entries of 2 at 1000 and 3 at 1100 with a lot size of 100 give (2000 + 3300) × 100 =
        /// 530000. All entries are valued with the one stock's lot size.
        /// </summary>
        public double GetMatrixAmount(string StockID)
        {
            double tqty = 0;
            int LotInShare = getLotInShare(StockID);
            for (int j = 0; j < TempQueue.Count; j++)
            {
                tqty += TempQueue[j].Qty * TempQueue[j].Price * LotInShare;
            }
            return tqty;
        }

        /// <summary>
        /// Timer handler that logs the user out once the time since the last keyboard or mouse
        /// input reaches Program.TimeIdle minutes.
        /// </summary>
        private void tmrIdle_Tick(object sender, EventArgs e)
        {
            int systemUpt = Environment.TickCount;
            int lastInput = 0;


            int idleTime = 0;
            LASTINPUTINFO lii = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure's size before the call.
            lii.cbSize = (uint)Marshal.SizeOf(lii);
            lii.dwTime = 0;
            // Without user32 (Mono) the call fails like a false return: no idle time.
            try
            {
            if (GetLastInputInfo(ref lii))
            {
                lastInput = (int)lii.dwTime;
                // Both values are millisecond tick counts from system start, so their difference
                // is the idle time in ms.
                idleTime = systemUpt - lastInput;
            }
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }

            // A zero result, whether from a failed call or a missing library, never triggers a
            // logout.
            if (idleTime > 0)
            {
                // Integer division truncates to whole minutes. For example, 179999 ms is 2
                // minutes, so a TimeIdle of 3 is not yet reached.
                if (idleTime / 1000 / 60 >= Program.TimeIdle)
                    mnuitemLogout_Click(sender, e);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the quoted literal of a DataTable.Select
        /// filter. For example, O'Neil becomes O''Neil. A null value becomes an empty string, so
        /// the filter then compares against ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Totals the unfilled value of a client's open or partly done buy orders in one stock.
        /// </summary>
        public double getBidAmount(string ClientID, string StockID)
        {
            //Ini untuk menghitung BUy in Process
            double result = 0;
            var data = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("ClientID = '" + EscapeFilterValue(ClientID) + "' and StockID = '" + EscapeFilterValue(StockID) + "'");
            if (data != null)
            {
                if (data.Length > 0)
                {
                    foreach (var row in data)
                    {
                        // Sell rows are skipped. Any other BuySell value is treated as a buy.
                        if (row.BuySell == "S")
                            continue;

                        if (row.OrderStatus == "O" || row.OrderStatus == "P")
                        {
                            // Price times remaining volume. For example, price 500, order volume
                            // "1000" and done volume 400 add 500 × 600 = 300000.
                            result += row.OrderPrice * (doubletryparse(row.OrderVolume) - row.DoneVolume);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the client's ratio as a percentage of equity. The flag decides whether pending
        /// bids add to equity, and PotensialBid adds to the debit side.
        /// </summary>
        public double GetCurrentRatio(string ClientID, int flag, double PotensialBid)
        {
            double result = 0;
            // 1 dari order
            double Limit = 0;
            S21DSet.ClientRow crow = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            if (crow != null)
            {
                // Limit only decides whether denom is computed. A client with no row or a zero
                // margin gets denom 0.
                Limit = doubletryparse(crow.CashMargin);
            }
            double nom = 0;
            double denom = 0;
            S21DSet.Client_CashRow CashRow = Program.DSetTALRANIA.Client_Cash.FindByClientID(ClientID);
            if (CashRow != null)
            {
                double _buy = 0;
                double _sell = 0;
                double _deposit = 0;
                double _ac = 0;
                double _interest = 0;

                _buy = doubletryparse(CashRow.Buy);
                _sell = doubletryparse(CashRow.Sell);
                _deposit = doubletryparse(CashRow.Deposit);
                _ac = doubletryparse(CashRow.AC);
                _interest = doubletryparse(CashRow.Interest);

                // nom is the net cash position. Only its sign is used, and only when equity is
                // zero.
                nom = _deposit + _ac + _sell - _buy;
                // For example, buy 1000, sell 200, deposit 300, AC 0, interest 10 and potential
                // bid 0 give 1000 - 200 - 300 - 0 + 10 = 510.
                denom = Limit == 0 ? 0 : _buy + PotensialBid - _sell - _deposit - _ac + _interest;
            }

            double EquityComponent = 0;
            var data = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + EscapeFilterValue(ClientID) + "'");
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    double liq = 0;
                    double bid = 0;
                    liq = doubletryparse(data[i].Liquidity);
                    // Only flag 2 adds pending buy value, weighted by the stock's liquidity. Any
                    // other flag uses the liquidity value alone.
                    if (flag == 2)
                    {
                        bid = getBidAmount(ClientID, data[i].StockID) * liq;
                    }
                    EquityComponent += data[i].LqValue + bid;
                }
            }

            if (EquityComponent == 0)
            {
                // With no equity, a client whose cash is not negative scores 0 and one in debit
                // gets the fixed ceiling 99.9999.
                result = nom >= 0 ? 0 : 99.9999;
            }
            else
            {
                // Zero or negative ratios are reported as 0. For example, a denom of 510 against
                // an equity of 2000 gives 25.5.
                result = denom / EquityComponent <= 0 ? 0 : denom / EquityComponent * 100;
            }
            return result;
        }

        /// <summary>
        /// Sends a trade-limit request that includes the stock's liquidity. The liquidity is 0 when
        /// the stock is unknown or its value does not parse.
        /// </summary>
        public void RequestTradeLimitClient(string ClientID, string StockID, string BoardID)
        {
            double liquidity = 0;
            S21DSet.StockRow stockRow = S21DSet.Helper.Stock.GetByStockID(StockID);
            if (stockRow != null)
            {
                double.TryParse(stockRow.Liquidity, out liquidity);
            }
            Program.RTradeComm.RequestTradeLimitClient(ClientID, liquidity.ToString(), StockID, BoardID);
        }

        /// <summary>
        /// Requests client portfolio data, throttled to one call per 2 seconds. Param 1 asks for
        /// detail only, 2 for position only, and 3 (the default) for both.
        /// </summary>
        public void RequestClientStock(string ClinetID, int Param = 3)
        {
            if (DateTime.Now <= LastClientStock.AddSeconds(2))
                return;

            // The timestamp is set before the client lookup, so a call for an unknown client still
            // starts a new 2-second window.
            LastClientStock = DateTime.Now;
            var drow = Program.DSetTALRANIA.Client.FindByClientID(ClinetID);
            if (drow == null)
                return;

            if (Param == 1 || Param == 3)
                Program.RTradeComm.RequestClientPortfolioDetail(DateTime.Now, ClinetID);
            // Waits 10 ms between the two requests. The pause still happens when only one request,
            // or neither, is sent.
            Thread.Sleep(10);
            if (Param == 2 || Param == 3)
            {
                var row = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
                // Without an RTUser row for the logged-in user, the position request is skipped
                // because its sales, dealer and controller flags come from that row.
                if (row == null)
                    return;

                Program.RTradeComm.RequestClientPositionPortfolio(DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture), Program.DSetTALRANIA.LoginData.UserId, row.AsSales, row.AsDealer, row.AsController, "0", "0", drow.ClientID, drow.OfficeID);
            }
        }

        /// <summary>
        /// Checks the input and connection and shows a message instead of sending when either
        /// fails.
        /// </summary>
        public void RequestCurrentRatio(string ClientID)
        {
            if (string.IsNullOrEmpty(ClientID))
            {
                ShowValidasiMessage("ClientID cannot be Empty");
                return;
            }

            if (!Program.AllComm.Connected)
            {
                ShowValidasiMessage("You are disconnected from the server");
                return;
            }
            Program.RTradeComm.RequestCurrentRatio(ClientID);
        }

        /// <summary>
        /// Uses the same checks as RequestCurrentRatio. Amount is passed on unchecked.
        /// </summary>
        public void RequestPotentialRatio(string ClientID, string Amount)
        {
            if (string.IsNullOrEmpty(ClientID))
            {
                ShowValidasiMessage("ClientID cannot be Empty");
                return;
            }

            if (!Program.AllComm.Connected)
            {
                ShowValidasiMessage("You are disconnected from the server");
                return;
            }

            Program.RTradeComm.RequestPotentialRatio(ClientID, Amount);
        }

        /// <summary>
        /// Setting a direction also sets the form's cursor. Opposite edges and opposite corners
        /// share a cursor shape, and None or any unlisted value restores the default cursor.
        /// </summary>
        public ResizeDirection resizeDir
        {
            get
            {
                return _resizeDir;
            }

            set
            {
                _resizeDir = value;
                switch (value)
                {
                    case ResizeDirection.Left:
                        Cursor = Cursors.SizeWE;
                        break;
                    case ResizeDirection.Right:
                        Cursor = Cursors.SizeWE;
                        break;
                    case ResizeDirection.Top:
                        Cursor = Cursors.SizeNS;
                        break;
                    case ResizeDirection.Bottom:
                        Cursor = Cursors.SizeNS;
                        break;
                    case ResizeDirection.BottomLeft:
                        Cursor = Cursors.SizeNESW;
                        break;
                    case ResizeDirection.TopRight:
                        Cursor = Cursors.SizeNESW;
                        break;
                    case ResizeDirection.BottomRight:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    case ResizeDirection.TopLeft:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    default:
                        Cursor = Cursors.Default;
                        break;
                }
            }
        }//ResizeDirection resizeDir

        /// <summary>
        /// Starts a title-bar drag. Clicking and dragging a maximized form first resets the
        /// maximize button's image.
        /// </summary>
        private void MoveForm()
        {
            if (WindowState == FormWindowState.Maximized)
            {
                btn_Maximize.BackgroundImage = Resources.maximize_01;
            }

            try
            {
            // Releasing the capture and posting a non-client button press hands the drag to the
            // system's own move loop.
            TALRANIA.Net.FormMain.ReleaseCapture();
            TALRANIA.Net.FormMain.SendMessage(this.Handle, WM_NCLBUTTONDOWN, 2, 0);
            }
            catch (TypeLoadException) { TrackMouse(HTCAPTION); }
        }

        // Without user32 (Mono: DllNotFound or EntryPointNotFound, both TypeLoadException) the form
        // follows the mouse by its own Location/Size until the button is let go, as Windows' move/size
        // loop does for the hit-test code; holding the capture keeps the title panel's moves from
        // starting another drag meanwhile.
        private void TrackMouse(int hit)
        {
            // The offsets are always taken from the starting cursor position and bounds, so
            // rounding or missed ticks do not add up over the drag.
            Point start = Cursor.Position;
            Rectangle from = Bounds;
            // The loop ends when the pressed buttons stop being exactly the left button, for
            // example when it is let go or another button joins it.
            Capture = true;
            while (MouseButtons == MouseButtons.Left)
            {
                int dx = Cursor.Position.X - start.X, dy = Cursor.Position.Y - start.Y;
                // Each edge moves only if the hit code includes it, and HTCAPTION moves all four
                // so the size stays the same. For example, HTRIGHT with dx 30 widens the form by
                // 30 and leaves its left edge in place.
                Bounds = Rectangle.FromLTRB(from.Left + (hit == HTCAPTION || hit == HTLEFT || hit == HTTOPLEFT || hit == HTBOTTOMLEFT ? dx : 0),
                    from.Top + (hit == HTCAPTION || hit == HTTOP || hit == HTTOPLEFT || hit == HTTOPRIGHT ? dy : 0),
                    from.Right + (hit == HTCAPTION || hit == HTRIGHT || hit == HTTOPRIGHT || hit == HTBOTTOMRIGHT ? dx : 0),
                    from.Bottom + (hit == HTCAPTION || hit == HTBOTTOM || hit == HTBOTTOMLEFT || hit == HTBOTTOMRIGHT ? dy : 0));
                // Pumping messages keeps the form repainting while the loop holds the UI thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Capture = false;
        }

        /// <summary>
        /// Maps a direction to a hit-test code and starts an edge or corner resize.
        /// </summary>
        private void ResizeForm(ResizeDirection direction)
        {
            int lvDirection = -1;

            switch (direction)
            {
                case ResizeDirection.Left:
                    lvDirection = HTLEFT;
                    break;
                case ResizeDirection.TopLeft:
                    lvDirection = HTTOPLEFT;
                    break;
                case ResizeDirection.Top:
                    lvDirection = HTTOP;
                    break;
                case ResizeDirection.TopRight:
                    lvDirection = HTTOPRIGHT;
                    break;
                case ResizeDirection.Right:
                    lvDirection = HTRIGHT;
                    break;
                case ResizeDirection.BottomRight:
                    lvDirection = HTBOTTOMRIGHT;
                    break;
                case ResizeDirection.Bottom:
                    lvDirection = HTBOTTOM;
                    break;
                case ResizeDirection.BottomLeft:
                    lvDirection = 16;
                    break;
            }

            // None leaves the code at -1, and a maximized or minimized form is never resized.
            if (lvDirection != -1 && (WindowState == FormWindowState.Normal))
            {
                try
                {
                TALRANIA.Net.FormMain.ReleaseCapture();
                TALRANIA.Net.FormMain.SendMessage(Handle, WM_NCLBUTTONDOWN, lvDirection, 0);
                }
                catch (TypeLoadException) { TrackMouse(lvDirection); }
            }
        }

        /// <summary>
        /// Records the current size. When maximized, the workspace is reloaded only if
        /// evaluateRatio gives a size different from the last one loaded.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            MdiSize = this.Size;
            if (WindowState == FormWindowState.Maximized)
            {
                Size nSize = evaluateRatio();
                if (lastSize.Height != nSize.Height || lastSize.Width != nSize.Width)
                {
                    LoadWorkspace();
                    // lastSize is updated after the reload, so repeated resize events of the same
                    // size do not reload again.
                    lastSize = evaluateRatio();
                }
            }
        }

        /// <summary>
        /// The eight border panels each start a resize toward their own edge or corner.
        /// </summary>
        private void panelBaseTop_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.Top);
        }

        private void panelBaseRight_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.Right);
        }

        private void panelBaseButtom_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.Bottom);
        }

        private void panelBaseLeft_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.Left);
        }

        private void panelBaseRightTop_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.TopRight);
        }

        private void panelBaseRightButtom_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.BottomRight);
        }

        private void panelBaseLeftTop_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.TopLeft);
        }

        private void panelBaseLeftButtom_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeForm(ResizeDirection.BottomLeft);
        }

        private void menuPanel_MouseUp(object sender, MouseEventArgs e)
        {
            resizeDir = ResizeDirection.None;
        }

        /// <summary>
        /// Any move over the menu panel clears the resize cursor. A move with the left button held
        /// starts a form drag.
        /// </summary>
        private void menuPanel_MouseMove(object sender, MouseEventArgs e)
        {
            resizeDir = ResizeDirection.None;
            if (e.Button == MouseButtons.Left)
                MoveForm();
        }

        private void menuPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UpgradeFullscreen();
        }

        /// <summary>
        /// Toggles between maximized and normal. A minimized form is left as it is.
        /// </summary>
        private void UpgradeFullscreen()
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                btn_Maximize.BackgroundImage = Resources.maximize_01;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                // Limits the maximized bounds to the working area of the screen holding the form,
                // rather than its full bounds.
                MaximizedBounds = Screen.GetWorkingArea(this);
                this.WindowState = FormWindowState.Maximized;
                btn_Maximize.BackgroundImage = Resources.maximize_02;
            }
        }

        private void btn_Minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btn_Maximize_Click(object sender, EventArgs e)
        {
            UpgradeFullscreen();
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the icon table with three images per order label, keyed by the label name plus
        /// "_normal", "_hover" or "_click". The three lblMenuOrder handlers look images up with the
        /// same suffixes.
        /// </summary>
        private void _initMouseHoverIcons()
        {
            htIcons = new Hashtable();
            htIcons.Add(lbl_Buy.Name + "_normal", Resources.buy_01);
            htIcons.Add(lbl_Buy.Name + "_hover", Resources.buy_02);
            htIcons.Add(lbl_Buy.Name + "_click", Resources.buy_03);
            htIcons.Add(lbl_Sell.Name + "_normal", Resources.sell_01);
            htIcons.Add(lbl_Sell.Name + "_hover", Resources.sell_02);
            htIcons.Add(lbl_Sell.Name + "_click", Resources.sell_03);
            htIcons.Add(lbl_Amend.Name + "_normal", Resources.amend_01);
            htIcons.Add(lbl_Amend.Name + "_hover", Resources.amend_02);
            htIcons.Add(lbl_Amend.Name + "_click", Resources.amend_03);
            htIcons.Add(lbl_Withdraw.Name + "_normal", Resources.withdraw_01);
            htIcons.Add(lbl_Withdraw.Name + "_hover", Resources.withdraw_02);
            htIcons.Add(lbl_Withdraw.Name + "_click", Resources.withdraw_03);
        }

        private void lblMenuOrder_MouseEnter(object sender, EventArgs e)
        {
            // Until the table exists these handlers do nothing. A label whose key is missing gets
            // a null image from the Hashtable lookup, which clears it.
            if (htIcons == null)
                return;
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Hand;
                lbl.Image = (Image)htIcons[lbl.Name + "_hover"];
            }
            catch
            {
            }
        }

        private void lblMenuOrder_MouseLeave(object sender, EventArgs e)
        {
            if (htIcons == null)
                return;
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Default;
                lbl.Image = (Image)htIcons[lbl.Name + "_normal"];
            }
            catch
            {
            }
        }

        private void lblMenuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            if (htIcons == null)
                return;
            try
            {
                Label lbl = (Label)sender;
                lbl.Image = (Image)htIcons[lbl.Name + "_click"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plain menu labels brighten on hover and return to their base colors on leave. The press
        /// color differs from the hover color only in its text color.
        /// </summary>
        private void lblMenu_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Hand;
                lbl.BackColor = Color.FromArgb(36, 40, 45);
                lbl.ForeColor = Color.White;
            }
            catch
            {
            }
        }

        private void lblMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Default;
                lbl.BackColor = Color.FromArgb(26, 29, 34);
                lbl.ForeColor = Color.WhiteSmoke;
            }
            catch
            {
            }
        }

        private void lblMenu_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                lbl.BackColor = Color.FromArgb(36, 40, 45);
                lbl.ForeColor = Color.FromArgb(57, 151, 193);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Workspace labels hover with the selected colors. lblLastWs marks the selected label,
        /// which keeps those colors after the pointer leaves.
        /// </summary>
        private void lblMenuWP_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Hand;
                lbl.BackColor = WpClickBack;
                lbl.ForeColor = WpClickFore;
            }
            catch
            {
            }
        }

        private void lblMenuWP_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                lbl.Cursor = Cursors.Default;
                if (lblLastWs == lbl)
                    return;
                lbl.BackColor = WpDefaultBack;
                lbl.ForeColor = WpDefaultFore;

            }
            catch
            {
            }
        }

        private void lblMenuWP_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                // Pressing the already selected workspace label leaves its colors unchanged.
                if (lblLastWs == lbl)
                    return;

                lbl.BackColor = WpClickBack;
                lbl.ForeColor = Color.FromArgb(57, 151, 193);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns all six workspace labels to their default colors, then marks the given label as
        /// selected. This keeps at most one label highlighted.
        /// </summary>
        private void ResetWpColor(Label lbl)
        {
            this.lbl_W1.BackColor = WpDefaultBack;
            this.lbl_W2.BackColor = WpDefaultBack;
            this.lbl_W3.BackColor = WpDefaultBack;
            this.lbl_W4.BackColor = WpDefaultBack;
            this.lbl_W5.BackColor = WpDefaultBack;
            this.lbl_W6.BackColor = WpDefaultBack;
            this.lbl_W1.ForeColor = WpDefaultFore;
            this.lbl_W2.ForeColor = WpDefaultFore;
            this.lbl_W3.ForeColor = WpDefaultFore;
            this.lbl_W4.ForeColor = WpDefaultFore;
            this.lbl_W5.ForeColor = WpDefaultFore;
            this.lbl_W6.ForeColor = WpDefaultFore;
            lblLastWs = lbl;
            lbl.ForeColor = WpClickFore;
            lbl.BackColor = WpClickBack;
        }
        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
