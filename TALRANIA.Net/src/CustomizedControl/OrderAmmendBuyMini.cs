/*
 * Shows an existing buy order next to an editable copy, lets the user change its price and lot,
 * and sends the change as a remote-trading save request. SetFilterCondition loads the order into
 * both the current and the new fields and sets lotSize and lqPercent. Each price or lot edit
 * recomputes the amount with fee, then runs the client handler, which refreshes the ratios and
 * requests a trade limit; the limit reply comes back through OnTradeLimitLastData. On AMEND,
 * InitSavingAB validates and fills _ammendB, then BtnAmmendBClick builds the request from the old
 * order row, the fields and _ammendB, and sends it. The host must assign cboClientIDNewAB before
 * the control loads, because the client handler reads it.
 */
namespace TALRANIA.Net.CustomizedControl
{
  using System;
  using System.Data;
  using System.Windows.Forms;

  using TALRANIA.Net.Data;
  using static TALRANIA.Net.Data.S21DSet;
  using TALRANIA.ProtocolFraming;
  using TALRANIA.ProtocolFraming.RemoteTrading;

  using Janus.Windows;
  using System.Globalization;
  
  public partial class OrderAmmendBuyMini : UserControl
  {
    /// <summary>
    /// Result of InitSavingAB. The constructor's argument order puts InitSavingAB's local
    /// orderStatus into SaveStatus and its lastStatus into OrderStatus.
    /// </summary>
    private struct AmmendVar
    {
      public bool IsSave;
      public string SaveStatus;
      public string OrderStatus;
      public string BasketOrder;
      public string DoneVolume;
      public AmmendVar(bool isSave, string saveStatus, string orderStatus, string basketOrder, string doneVolume)
      {
        IsSave = isSave;
        SaveStatus = saveStatus;
        OrderStatus = orderStatus;
        BasketOrder = basketOrder;
        DoneVolume = doneVolume;
      }
    }
    /// <summary>
    /// Shares per lot. It multiplies lots into a volume and an amount, and it is sent as
    /// LotInShare.
    /// </summary>
    private double lotSize;
    /// <summary>
    /// Stock liquidity as parsed from the stock row. It is sent unchanged as the request's
    /// Liquidity.
    /// </summary>
    private double lqPercent; 
    /// <summary>
    /// Set by SetFilterCondition. Enter and AMEND use it to look up the order row again.
    /// </summary>
    private string currentOrderID;
    /// <summary>
    /// Raised after an amend passes InitSavingAB and its frame has been sent.
    /// </summary>
    public event EventHandler<EventArgs> OnAmendBuySendClick;
    private string strPinNumber = "";
    private RemoteTradingFraming _RTframing = new RemoteTradingFraming();
    /// <summary>
    /// Client combo supplied by the host. It is placed on this control only while the control is
    /// visible.
    /// </summary>
    private ComboBox cboclientIDNewAB;
    private AmmendVar _ammendB;

    public string txtPinInput
    {
      get
      {
        return strPinNumber;
      }
      set
      {
        strPinNumber = value;
      }
    }
    public ComboBox cboClientIDNewAB
    {
      get
      {
        return cboclientIDNewAB;
      }
      set
      {
        cboclientIDNewAB = value;
      }
    }

    public OrderAmmendBuyMini()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Undoes the subscription made in Load. Call it before the control is discarded so the data
    /// set no longer calls into it.
    /// </summary>
    public void DestroyEvents()
    {
      Program.DSetTALRANIA.OnTradeLimitLastData -= DSetTALRANIA_OnTradeLimitLastData;
    }

    #region Events

    /// <summary>
    /// Subscribes to trade-limit replies, then runs the client handler once to fill the ratio boxes
    /// and request an initial limit.
    /// </summary>
    private void OrderAmmendBuyMini_Load(object sender, EventArgs e)
    {
      if (DesignMode) return;

      Program.DSetTALRANIA.OnTradeLimitLastData += DSetTALRANIA_OnTradeLimitLastData;

      OrderAmmendBuyMiniLoad();
      cboclientIDNewAB_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Only replies for the selected client are used, compared trimmed and case-insensitively.
    /// Example: limit 10,000,000, done 200, old price 1,000 and old amount 5,050,000 give
    /// 10,000,000 + 5,050,000 − 200,000 = 14,850,000. Any exception leaves the field unchanged.
    /// </summary>
    private void DSetTALRANIA_OnTradeLimitLastData(object sender, TradeLimitDataEventArgs e)
    {
      try
      {
        if (e == null) return;
        if (e.ClientID.Trim().ToUpper() != cboClientIDNewAB.Text.Trim().ToUpper()) return;

        double old_lot = 0;
        double old_price = 0;
        double new_order = e.TradeLimit;

        double.TryParse(txtDoneAB.Text, out old_lot);

        double.TryParse(txtPriceAB.Text, out old_price);
        old_price = (old_price * old_lot);

        old_lot = 0;
        double.TryParse(txtAmountAB.Text, out old_lot);

        // The reported limit is raised by the current order's amount, fee included, less price ×
        // done volume. That difference is applied once.
        new_order = new_order + (old_lot - old_price);

        txtTradingLimitNewAB.Text = new_order.ToString("N0");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Asks the main form for the selected client's limit on the current order's stock and board.
    /// The result is written by the OnTradeLimitLastData handler, not by this method.
    /// </summary>
    private void requestTradingLimit()
    {
      if (DesignMode) return;

      Program.AppFrmMain.RequestTradeLimitClient(cboClientIDNewAB.Text, txtStockIDAB.Text, txtBoardAB.Text);
    }
    
    /// <summary>
    /// Does nothing unless currentOrderID resolves to a buy ("B") order.
    /// </summary>
    private void pnlAmmendB_Enter(object sender, EventArgs e)
    {
			if (DesignMode) return;

      OrderRow orderRow = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
      if (orderRow == null) return;

      if (orderRow.BuySell != "B") return;

      // Mono raises the panel's Enter again inside a Select of its box, before its focus has settled.
      if (!Program.OnMono) txtPriceAB.Select();
    }
    
    /// <summary>
    /// Runs the checks in InitSavingAB and sends only when they leave IsSave true. Every field
    /// copied from oldOrder comes from the row as it stood before this amend.
    /// </summary>
    public void BtnAmmendBClick(object sender, EventArgs e)
    {
			if (String.IsNullOrEmpty(txtStockIDNewAB.Text))
			{
				MessageBox.Show("Pilih Order yang akan di Amend");
				return;
			}

      // Refreshes the ratios and requests a fresh limit before validation reads the amount and the
      // limit.
      cboclientIDNewAB_SelectedIndexChanged(sender, e);

      InitSavingAB();
      if(_ammendB.IsSave)
      {
        // currentOrderID must name an existing order, or the field copies below throw. A client
        // with no row in the local client table reads as an empty row.
        OrderRow oldOrder = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
        ClientRow client = S21DSet.Helper.Client.GetByClientID(cboClientIDNewAB.Text) ?? Program.DSetTALRANIA.Client.NewClientRow();
        // Single quotes are doubled so the client ID stays one literal inside the DataTable
        // filter.
        ClientRow[] clients = (ClientRow[])Program.DSetTALRANIA.Client.Select("ClientID = '" + cboClientIDNewAB.Text.Replace("'", "''") + "'");

        // Default compliance ID, used when no client row matches the selected ID.
        string complianceID = "123456789054321";
        if (clients != null && clients.Length > 0)
        {
          complianceID = clients[0].ComplianceID; 
        }

        string orderExpire = "";
        string expireTime = "";
  
      
        // Expiry comes from the new-order radio buttons, which SetFilterCondition and cboExpire
        // keep in step.
        orderExpire = Program.AppFrmMain.GetOrderExpire(optDayOrderNewAB, optSessionNewAB, optGoodTillCancelNewAB, false, txtBoardNewAB.Text, txtStockIDNewAB.Text);
        expireTime = Program.AppFrmMain.GetExpireTime(orderExpire, "");

        RTOrderSaveDataRequest orderToSendDR = new RTOrderSaveDataRequest();
        orderToSendDR.OrderId = oldOrder.OrderID;
        // Post-increment of the shared counter gives each request the next client order ID.
        orderToSendDR.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
        orderToSendDR.MarketOrderId = oldOrder.MarketOrderID;
        orderToSendDR.OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
        orderToSendDR.MarketId = oldOrder.MarketID;
        orderToSendDR.BoardId = txtBoardAB.Text;
        orderToSendDR.BrokerId = txtCounterpartAB.Text;
        orderToSendDR.BuySell = "B";
        orderToSendDR.OrderType = oldOrder.OrderType;
        orderToSendDR.OrderExpire = orderExpire;
        orderToSendDR.ExpireTime = expireTime;
        orderToSendDR.StockId = txtStockIDAB.Text;
        // Stock IDs containing "-W" in any case are sent as WR, for example "ABCD-w" gives WR; all
        // others are sent as RG.
        orderToSendDR.StockType = txtStockIDAB.Text.ToUpper().Contains("-W") ? "WR" : "RG";
        orderToSendDR.StockOptionId = "";
        orderToSendDR.Scriptless = "1";
        orderToSendDR.LotInShare = this.lotSize.ToString();
        orderToSendDR.Advertisement = "0";
        orderToSendDR.ClientId = cboClientIDNewAB.Text;
        orderToSendDR.InvestorType = oldOrder.Nationality;
        orderToSendDR.CurrencyId = "IDR";
        orderToSendDR.CounterpartUserId = "";
        orderToSendDR.CounterpartInvestorType = "";
        // Invariant grouping keeps the separator a comma whatever the machine culture, so 1250
        // becomes "1,250".
        orderToSendDR.OrderPrice = Convert.ToDouble(txtPriceNewAB.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
        orderToSendDR.OrderLot = Convert.ToDouble(txtLotNewAB.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
        orderToSendDR.BasketOrder = _ammendB.BasketOrder;
        orderToSendDR.BasketSendTime = "00:00:00";
        orderToSendDR.OrderStatus = _ammendB.OrderStatus;
        orderToSendDR.TradeLimit = txtTradingLimitNewAB.Text;
        orderToSendDR.StockBalance = "0";         
        orderToSendDR.OverLimit = txtOverLimitNewAB.Text == "Y" ? "1" : "0";
        orderToSendDR.Short = "0";
        orderToSendDR.ClientOfficeId = client.OfficeID;
        orderToSendDR.SalesId = client.SalesPersonID;
        orderToSendDR.DealerId = client.DealerID; 
        orderToSendDR.ControllerId = client.ControllerID;
        orderToSendDR.DoneVolume = _ammendB.DoneVolume;
        orderToSendDR.EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        orderToSendDR.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
        orderToSendDR.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
        orderToSendDR.SaveStatus = _ammendB.SaveStatus;
        orderToSendDR.UserId = Program.DSetTALRANIA.LoginData.UserId;
        orderToSendDR.NewClientId = cboClientIDNewAB.Text;
        orderToSendDR.NewInvestorType = client.Nationality;
        // NewTradeLimit takes the current order's stored limit, while TradeLimit above takes the
        // adjusted new-limit field.
        orderToSendDR.NewTradeLimit = txtTradingLimitAB.Text;
        orderToSendDR.NewOverLimit = "0";
        orderToSendDR.Liquidity = this.lqPercent.ToString();
        orderToSendDR.CurrentRatio = lblCurrentRatio.Text;
        orderToSendDR.Counter = "0";
        orderToSendDR.TotalCounterSplit = "1";
        orderToSendDR.OldLot = txtLotAB.Value.ToString();
        orderToSendDR.PrevOrderId = oldOrder.OrderID;
        orderToSendDR.ComplianceID = complianceID;
        orderToSendDR.HandleInst = "2";
        orderToSendDR.OrderIdInduk = "0";
        orderToSendDR.Persentase = "0";

        // The old row is marked "A" and committed before the frame goes out. AcceptChanges commits
        // every pending change in the Order table, not only this row.
        oldOrder.OrderStatus = "A";
        oldOrder.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        Program.DSetTALRANIA.Order.AcceptChanges();

        // The request is framed and sent, then added to the local order data.
        byte[] frame = _RTframing.CreateFrame(orderToSendDR, 0);
        Program.AllComm.SendDataRT(frame);
        Program.DSetTALRANIA.AddDataOrder(orderToSendDR);
      }

      if (_ammendB.IsSave)
      {
        OnAmendBuySendClick(this, new EventArgs());
        txtTradingLimitNewAB.Text = "0";
      }
    }
    
    /// <summary>
    /// Resets _ammendB to not-saving first, so every early return below leaves IsSave false and
    /// blocks the send.
    /// </summary>
    private void InitSavingAB()
    {
      bool isSave = false;
      string orderStatus = "";
      string lastStatus = "";
      string basketOrder = "";
      string doneVolume = "0";

      _ammendB = new AmmendVar(isSave, orderStatus, lastStatus, basketOrder, doneVolume);
      
      if (txtPriceNewAB.Value.ToString() == "0")
      {
        show_warming_message_box("Data invalid!");
        return;
      }
      
      // Compares the formatted Value strings. When both price and lot are unchanged, the amend is
      // refused.
      if (txtPriceAB.Value.ToString() == txtPriceNewAB.Value.ToString() &&
        txtLotAB.Value.ToString() == txtLotNewAB.Value.ToString())
      {
        show_warming_message_box("Ammend batal! Tidak ada perubahan data!");
        return;
      }

      ClientRow[] clientRow = (ClientRow[])Program.DSetTALRANIA.Client.Select("ClientID = '" + cboClientIDNewAB.Text.Replace("'", "''") + "'");

      if (Convert.ToDouble(txtAmountNewAB.Text) > Convert.ToDouble(txtTradingLimitNewAB.Text))
      {
        // Looks up the logged-in user's row; the index needs that row to exist. A controller who
        // confirms clears the over-limit flag, No aborts, and any other user gets "Y".
        RTUserRow user = ((RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId.Replace("'", "''") + "'"))[0];
        if (user.AsController == "1")
        {
          if (MessageBox.Show("Order OverLimit, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
            return;
          txtOverLimitNewAB.Text = "N";
        }
        else
        {
          txtOverLimitNewAB.Text = "Y";
        }
      }
      else
      {
        txtOverLimitNewAB.Text = "N";
      }

      // On over-limit, the new status box shows "R" but the method returns before _ammendB is
      // rebuilt, so nothing is saved.
      if (txtOverLimitNewAB.Text == "Y")
      {
        if (txtStatusAB.Text.ToUpper() == "B")
          orderStatus = "a";
        else
          orderStatus = "A";

        txtStatusNewAB.Text = "R";             
        lastStatus = "R";

        show_warming_message_box("Over Limit, Order Canceled!");

        return;
      }

      // Basket order: SaveStatus becomes "a", OrderStatus keeps the old status text, and
      // BasketOrder is "1". Otherwise: SaveStatus "A", OrderStatus "a", BasketOrder "0".
      if (txtStatusAB.Text.ToUpper() == "B")
      {
        basketOrder = "1";
        orderStatus = "a";
        lastStatus = txtStatusAB.Text;

        txtStatusNewAB.Text = txtStatusAB.Text;
      }
      else
      {
        basketOrder = "0";
        orderStatus = "A";
        lastStatus = "a";

        txtStatusNewAB.Text = "a";
      }

      if (!String.IsNullOrEmpty(txtDoneNewAB.Text))
      {
        doneVolume = txtDoneNewAB.Value.ToString();
      }
      
      isSave = true;
      _ammendB = new AmmendVar(isSave, orderStatus, lastStatus, basketOrder, doneVolume);
    }

    private void OrderAmmendBuyMiniLoad()
    {
      if (DesignMode) return;
    }

    /// <summary>
    /// An empty box is reset to "0", which raises this handler again. Example: 5 lots at price
    /// 1,000 with lotSize 100 give volume 500 and amount 500,000 plus the fee.
    /// </summary>
    private void txtLotNewAB_TextChanged(object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(txtLotNewAB.Text))
        txtLotNewAB.Text = "0";

      // The fee and amount use the lot read here, even when a negative lot resets the box to "0".
      double lot = Convert.ToDouble(txtLotNewAB.Value, CultureInfo.InvariantCulture);
      if (lot < 0)
        txtLotNewAB.Text = "0";

      double price = Convert.ToDouble(txtPriceNewAB.Value, CultureInfo.InvariantCulture);
      double fee = Program.DSetTALRANIA.processTaxFeeValue(cboClientIDNewAB.Text, lot * price * lotSize, "B");
      
      txtVolumeNewAB.Value = (lot * lotSize).ToString();
      txtAmountNewAB.Value = (lot * price * lotSize + fee).ToString("#,##0", CultureInfo.InvariantCulture);

      cboclientIDNewAB_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Same amount formula as the lot handler, but the volume field is left untouched.
    /// </summary>
    private void txtPriceNewAB_TextChanged(object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(txtPriceNewAB.Text))
        txtPriceNewAB.Text = "0";

      double price = Convert.ToDouble(txtPriceNewAB.Value, CultureInfo.InvariantCulture);
      if (price < 0)
        txtPriceNewAB.Text = "0";

      double lot = Convert.ToDouble(txtLotNewAB.Value, CultureInfo.InvariantCulture);
      double fee = Program.DSetTALRANIA.processTaxFeeValue(cboClientIDNewAB.Text, lot * price * lotSize, "B");

      txtAmountNewAB.Value = (lot * price * lotSize + fee).ToString("#,##0", CultureInfo.InvariantCulture);
      
      cboclientIDNewAB_SelectedIndexChanged(sender, e);
    }

    #endregion
    
    #region Methods

    /// <summary>
    /// An unknown ID clears the new-order fields and leaves the current-order fields as they were.
    /// </summary>
    public void SetFilterCondition(string orderId)
    {
      currentOrderID = orderId;
      OrderRow order = S21DSet.Helper.Order.GetSingleByOrderID(orderId);

      if (order == null)
      {
        clearTextData();
        return;
      }

      // Lot size comes from the order's LotInShare, then GetLotSize, then the stock row's Lot if
      // it is still zero.
      if (!double.TryParse(order.LotInShare, out this.lotSize))
        lotSize = Program.DSetTALRANIA.GetLotSize(order.StockID);

      S21DSet.StockRow st = Program.DSetTALRANIA.Stock.FindByStockID(order.StockID);
      if (st != null)
      {
        double.TryParse(st.Liquidity, out this.lqPercent);

        if (lotSize == 0)
        {
          double.TryParse(st.Lot, out this.lotSize);
        }
      }
      
      txtBoardAB.Text = order.BoardID;
      txtStockIDAB.Text = order.StockID;
      txtPriceAB.Text = order.OrderPrice.ToString("N0");
      txtLotAB.Text = order.OrderLot.ToString("N0");
      // The displayed amount includes the buy/sell tax fee on the order's stored amount. The new
      // amount starts as this same text.
      txtAmountAB.Text = (Convert.ToDouble(order.Amount) + Program.DSetTALRANIA.processTaxFeeValue(order.ClientID, Convert.ToDouble(order.Amount), order.BuySell)).ToString("#,##0", CultureInfo.InvariantCulture);
      txtDoneAB.Text = order.DoneVolume.ToString("#,##0");
      txtTradingLimitAB.Text = order.TradeLimit;
      txtStatusAB.Text = order.OrderStatus;
      txtVolumeAB.Text = order.OrderVolume;
      txtOverLimitAB.Text = order.OverLimit;
      txtClientIDAB.Text = order.ClientID;
      txtTradingAccountAB.Text = order.Nationality;
      txtBoardNewAB.Text = order.BoardID;
      txtStockIDNewAB.Text = order.StockID;
      txtPriceNewAB.Text = order.OrderPrice.ToString("N0");
      txtLotNewAB.Text = order.OrderLot.ToString("N0");
      txtAmountNewAB.Text = txtAmountAB.Text;
      txtDoneNewAB.Text = order.DoneVolume.ToString("#,##0");
      txtTradingLimitNewAB.Text = order.TradeLimit;
      txtStatusNewAB.Text = order.OrderStatus;
      txtVolumeNewAB.Text = order.OrderVolume;
      txtOverLimitNewAB.Text = order.OverLimit;
      cboClientIDNewAB.Text = order.ClientID;
      cboTradingAccountNewAB.Text = order.Nationality;

      // Expiry codes "0", "S" and "6" map to Day Order, Session and Good Till Cancel. Any other
      // code leaves the buttons and cboExpire as they were.
      switch (order.OrderExpire)
      {
        case "0":
          optDayOrderAB.Checked = true;
          optDayOrderNewAB.Checked = true;
          cboExpire.Text = "Day Order";
          break;
        case "S":
          optSessionAB.Checked = true;
          optSessionNewAB.Checked = true;
          cboExpire.Text = "Session";
          break;
        case "6":
          optGoodTillCancelAB.Checked = true;
          optGoodTillCancelNewAB.Checked = true;
          cboExpire.Text = "Good Till Cancel";
          break;
      }
      txtExpire.Text = cboExpire.Text;

      StockRow stock = S21DSet.Helper.Stock.GetByStockID(order.StockID);

      if (stock != null)
      {
        // Liquidity is stored as a fraction and shown times 100, so "0.25" becomes "25 %".
        lblLiquidity.Text = String.IsNullOrEmpty(stock.Liquidity) ? "0 %" : (Convert.ToDouble(stock.Liquidity, CultureInfo.InvariantCulture) * 100).ToString() + " %";
      }
      cboclientIDNewAB_SelectedIndexChanged(new object(), new EventArgs());
    }
    #endregion

    
    /// <summary>
    /// Enter and Down move focus forward with a simulated Tab, and Up moves back with Shift+Tab.
    /// Several controls attach it to KeyUp, which also passes KeyEventArgs.
    /// </summary>
    private void OrderAmmendBuyMini_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          SendKeys.Send("{TAB}");
          break;
        case Keys.Down:
          SendKeys.Send("{TAB}");
          break;
        case Keys.Up:
          SendKeys.Send("+{TAB}");
          break;
      }
    }

    private static void show_warming_message_box(string message)
    {
      MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning,
          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
    }

    /// <summary>
    /// Returns early while no client is selected. The current ratio comes from GetCurrentRatio with
    /// mode 1 and zero amount, the potential ratio from mode 2 and the new amount. Because every
    /// price or lot edit calls it, each keystroke also sends a limit request.
    /// </summary>
    private void cboclientIDNewAB_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cboClientIDNewAB.SelectedIndex < 0) return;

      double amount = Program.AppFrmMain.doubletryparse(txtAmountNewAB.Text);
      double curRatio_atas = 0;
      double curRatio_bawah = 0;
      double curRatio = 0;
      double potRatio = 0;

      curRatio_atas = Program.AppFrmMain.GetCurrentRatio(cboClientIDNewAB.Text, 1, (0));
      curRatio_bawah = Program.AppFrmMain.GetCurrentRatio(cboClientIDNewAB.Text, 2, (amount));
      curRatio = curRatio_atas;
      potRatio = curRatio_bawah;

      lblCurrentRatio.Text = curRatio.ToString("#,##0.0000", CultureInfo.InvariantCulture) + " %";
      lblRatioBid.Text = potRatio.ToString("#,##0.0000", CultureInfo.InvariantCulture) + " %";
      
      requestTradingLimit();
    }    
    

    /// <summary>
    /// Only Day Order and Session map to a radio button. The Good Till Cancel text that
    /// SetFilterCondition may set here changes nothing.
    /// </summary>
    private void cboExpire_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (cboExpire.Text)
      {
        case "Day Order":
          optDayOrderNewAB.Checked = true;
          break;
        case "Session":
          optSessionNewAB.Checked = true;
          break;
      }
    }

    /// <summary>
    /// Clears only the new-order side. Emptying the price and lot boxes raises their TextChanged
    /// handlers, which write "0" back.
    /// </summary>
    public void clearTextData()
    {
      
      txtStockIDNewAB.Text = "";
      txtPriceNewAB.Text = "";
      txtAmountNewAB.Text = "";
      txtBoardNewAB.Text = "";
      lblLiquidity.Text = "0.00";
      txtLotNewAB.Text = "";
        
    }
    

    /// <summary>
    /// Showing the control places the shared client combo at the top row and subscribes once;
    /// hiding it unsubscribes and removes it. Each show is paired with a hide, so only one
    /// subscription is active at a time.
    /// </summary>
    public void OrderAmmendBuyMini_VisibleChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;

      if (this.Visible)
      {
        if (cboClientIDNewAB != null)
        {
          cboclientIDNewAB.Left = 70;
          cboclientIDNewAB.Top = 3;
          cboclientIDNewAB.Width = 180;
          this.Controls.Add(cboclientIDNewAB);
          cboclientIDNewAB.BringToFront();
          cboclientIDNewAB.SelectedIndexChanged += new EventHandler(cboclientIDNewAB_SelectedIndexChanged);
        }
      }
      else
      {
        if (cboClientIDNewAB != null)
        {
          cboClientIDNewAB.SelectedIndexChanged -= new EventHandler(cboclientIDNewAB_SelectedIndexChanged);
          this.Controls.Remove(cboClientIDNewAB);
        }
      }
    }
    /// <summary>
    /// Leaving the price box requests a limit for the final value.
    /// </summary>
    private void txtPriceNewAB_Leave(object sender, EventArgs e)
    {
      requestTradingLimit();
    }

    private void txtLotNewAB_Leave(object sender, EventArgs e)
    {
      requestTradingLimit();
    }
    
  }
}
