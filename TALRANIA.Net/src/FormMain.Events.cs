/*
 * Handles the main window's reactions to data-set, socket and timer events, and routes menu
 * commands to child forms. Server events update shared Program state, such as the lot limit, user
 * status and program state, and refresh the on-screen labels. Socket and heartbeat events feed
 * client_connection, which runs the logout handler when the RT label turns red. tmrTick_Tick
 * drives the connection loop: it sends heartbeats, counts down _RTHeartbeatMonitor and retries the
 * connection while not logged on. Each heartbeat reply or RT command resets the countdown to 15.
 * Order menu handlers check the logged-in user's RTUser row before opening forms, and refusals are
 * shown in a fading message label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.Properties;
using System.Globalization;
using System.IO;
using System.Threading;
using TALRANIA.ProtocolFraming;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using System.Diagnostics;
using TALRANIA.ProtocolFraming.MIFrame;

namespace TALRANIA.Net
{
  public partial class FormMain : System.Windows.Forms.Form
  {
    #region Events

    /// <summary>
    /// Runs when broker interface data arrives and copies the default max lot into
    /// Program.MaxLotPerOrder. The int cast drops any fraction, so a parsed 500.7 becomes 500. When
    /// the data is null, the current limit stays as it is.
    /// </summary>
    private void DSetTALRANIA_OnRTInitBrokerInterface(object sender, EventArgs e)
    {
      if (Program.DSetTALRANIA.InitBrokerInterfaceData != null)
      {
        Program.MaxLotPerOrder = (int)doubletryparse(Program.DSetTALRANIA.InitBrokerInterfaceData.DefaultMaxOrderLot);
      }
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted DataTable.Select filter
    /// literal; for example, O'NE becomes O''NE. Convert.ToString turns null into an empty string.
    /// </summary>
    private static string EscapeFilterValue(object value)
    {
      return Convert.ToString(value).Replace("'", "''");
    }

    /// <summary>
    /// Recomputes a volume-weighted average price for all orders of the same stock as the saved
    /// order. The saved order is found by ClientOrderId, and its StockID picks the sibling rows.
    /// Rows with status S are left out of the average and are not updated.
    /// </summary>
    private void DSetTALRANIA_OnOrderSaveData(object sender, RTOrderSaveEventArgs e)
    {
      S21DSet.OrderRow[] aryR1 = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("ClientOrderId = '" + EscapeFilterValue(e.ClientOrderId) + "'");
      if (aryR1 != null && aryR1.Length > 0)
      {
        // Only the first match's StockID is used, and this select spans every order row for that
        // stock, whatever the client.
        S21DSet.OrderRow[] aryR2 = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("StockID = '" + EscapeFilterValue(aryR1[0].StockID) + "'");
        if (aryR2 != null && aryR2.Length > 0)
        {
          var total = 0.0;
          var totalvol = 0.0;

          foreach (S21DSet.OrderRow row in aryR2)
          {
            if (row.OrderStatus != "S")
            {
              totalvol += doubletryparse(row.OrderVolume);
              total += (row.OrderPrice * doubletryparse(row.OrderVolume));
            }
          }

          // Example: orders of 100 at 1000 and 300 at 1200 give a total of 460000 over a volume of
          // 400, so avg is 1150. If every row has status S or every volume parses to zero, avg
          // stays 0 and no division happens.
          var avg = 0.0;
          if (totalvol > 0)
          {
            avg = total / totalvol;
          }

          foreach (S21DSet.OrderRow row in aryR2)
          {
            if (row.OrderStatus != "S")
            {
              row.AvgPrice = avg;
            }
          }
        }
      }
    }

    private void DSetTALRANIA_OnMITradeListError(object sender, MI_TradeEventArgs e)
    {
      MessageBox.Show("Ada kemungkinan data tradelist nya tidak lengkap");
    }

    /// <summary>
    /// Opens the info form as an MDI child only when reading Disclaimer.log from the temp folder
    /// yields an empty string.
    /// </summary>
    private void ShowDisclaimer()
    {
      if (WritetoText.ReadText(Program.TempsPath + "\\Disclaimer.log") == "")
      {
        FormInfo frmD = new FormInfo();
        frmD.MdiParent = this;
        frmD.StartPosition = FormStartPosition.CenterScreen;
        frmD.Show();
      }
    }

    private void DSetTALRANIA_OnRTInitUserData(object sender, EventArgs e)
    {
      GetPermission();
    }

    /// <summary>
    /// Plays Match.wav from the temp folder when a trade list finishes, but only if order sounds
    /// are on and the file exists. SoundPlayer.Play returns at once while the sound plays, and any
    /// exception here is swallowed, so a sound problem never reaches the user.
    /// </summary>
    private void DSetTALRANIA_OnMITradeListDone(object sender, MITradeListDoneEventArgs e)
    {
      try
      {
        if (!Program.isSoundOrder)
        {
          return;
        }

        if (!System.IO.File.Exists(Program.TempsPath + "Match.wav"))
        {
          return;
        }

        System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        player.SoundLocation = Program.TempsPath + "Match.wav";
        player.Play();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Drops all quote interest and moves the program to the stopped state before showing the
    /// server's reason. A blank or whitespace-only reason shows no message box.
    /// </summary>
    private void DSetTALRANIA_OnLoginDenied(object sender, RTLogOnDeniedEventArgs e)
    {
      Program.IqpInfoComm.ClearInterestingOnQuote();
      Program.ProgramState = Program.eProgramState.eStStop;
      if (e.Data.Reason.Trim() != "")
      {
        MessageBox.Show(e.Data.Reason);
      }
    }

    /// <summary>
    /// After the portfolio loads, records the index of the client row whose ClientID equals the
    /// upper-cased login user id; if several rows match, the last one wins. It then requests stock
    /// positions with argument 3 for each client row. The handler unsubscribes itself on both
    /// exits, so it runs once per subscription.
    /// </summary>
    private void portfolio_OnPortfolioLoaded(object sender, EventArgs e)
    {
      // When no row matches, ClientIDSelectedIndex keeps its previous value.
      for (var i = 0; i < Program.DSetTALRANIA.Client.Count; i++)
      {
        if (Program.DSetTALRANIA.Client[i].ClientID == Program.DSetTALRANIA.LoginData.UserId.ToUpper())
        {
          Program.ClientIDSelectedIndex = i;
        }
      }

      for (var i = 0; i < Program.DSetTALRANIA.Client.Rows.Count; i++)
      {
        // The same login lookup is repeated for each row, so a user without an RTUser row stops
        // the loop before any request is sent.
        if (Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId) == null)
        {
          portfolio.OnPortfolioLoaded -= portfolio_OnPortfolioLoaded;
          return;
        }

        S21DSet.ClientRow dr = Program.DSetTALRANIA.Client.Rows[i] as S21DSet.ClientRow;
        RequestClientStock(dr.ClientID, 3);
      }
      portfolio.OnPortfolioLoaded -= portfolio_OnPortfolioLoaded; //stop requesting Client Stock Position
    }

    public void QuoteStopRequest(string StockID)
    {
      Program.IqpInfoComm.DeinterestingOnQuote(StockID);
    }

    /// <summary>
    /// Registers interest with IqpInfoComm first and then sends the subscription frames.
    /// QuoteStopRequest, by contrast, only removes the registered interest.
    /// </summary>
    public void QuoteRequest(string StockID)
    {
      Program.IqpInfoComm.InterestingOnQuote(StockID);
      send_quote_subscribtion(StockID); //new quote request
    }

    /// <summary>
    /// Builds and sends two IQPlus frames for one stock: a field subscription for the quote fields
    /// below, then a best-quote order book request. A code containing -R, matched
    /// case-insensitively, gets TN appended, so ABCD-R becomes ABCD-RTN. Both frames use the
    /// adjusted code.
    /// </summary>
    public void send_quote_subscribtion(string StockCodeA)
    {
      if (StockCodeA.ToUpper().Contains("-R"))
      {
        StockCodeA = StockCodeA + "TN";
      }

      IqpProtocolFraming fmUNO = Program.IqpInfoComm.IQPlusFraming;
      SubscribtionFrameData newFrame = new SubscribtionFrameData();
      newFrame.Clear();
      newFrame.SubscribeStock(StockCodeA);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.StockCode);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.StockName);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.TradingStatus);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.OpenPrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.HighPrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.LowPrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ClosePrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.LastPrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.PreviousClosePrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Change);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.BB);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.BBVol);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.BO);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.BOVol);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.LastVol);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Volume);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Value);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.TradeableShare);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Frequency);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ForeignBuy);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ForeignBuyVolume);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ForeignSell);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ForeignSellVolume);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Frequency);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.AveragePrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.Board);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.IndicativePrice);
      newFrame.SubscribeField(EnumQuoteFieldIdCode.ReferencePrice);

      // Each frame is turned into text by the shared IQPlus framing and sent as UTF-8 bytes over
      // the IQP channel.
      Program.AllComm.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(fmUNO.CreateFrame(newFrame)));
      RequestBestQuoteOrderBookFrameData newFrameB = new RequestBestQuoteOrderBookFrameData();
      newFrameB.StockCode = StockCodeA;
      Program.AllComm.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(fmUNO.CreateFrame(newFrameB)));
    }

    /// <summary>
    /// Formats composite index data into the status strip labels and the top labels. Foreign net
    /// value and volume are divided by 1e9 and shown with a B suffix, and value is divided by 1e12
    /// with a T suffix; for example, a value of 8,500,000,000,000 shows as 8.50 T. Negative volume
    /// or value is left unscaled.
    /// </summary>
    private void DSetTALRANIA_OnQuoteCompositeData(object sender, QuoteCompositeDataEventArgs e)
    {
      var IDXChange = doubletryparse(e.Change);
      var IDXClose = doubletryparse(e.Close);
      var IDXLast = doubletryparse(e.Last);
      var IDXOpen = doubletryparse(e.Open);
      var IDXHi = doubletryparse(e.High);
      var IDXLow = doubletryparse(e.Low);
      var TotalFreq = doubletryparse(e.Totalfreqbroker);
      var TotalVol = doubletryparse(e.Totalvolbroker);
      var TotalVal = doubletryparse(e.Totalvalbroker);
      var IDXNETFOREIGNBUY = doubletryparse(e.ForeignNetVal);
      string IDXNetF;
      IDXNETFOREIGNBUY = IDXNETFOREIGNBUY / 1000000000;
      if (TotalVol >= 0)
      {
        TotalVol = TotalVol / 1000000000;
      }

      if (TotalVal >= 0)
      {
        TotalVal = TotalVal / 1000000000000;
      }

      // A plus sign is added only for positive values, because negative numbers already format
      // with their own minus sign.
      IDXNetF = IDXNETFOREIGNBUY > 0 ? "+" : "";
      IDXNetF = IDXNetF + IDXNETFOREIGNBUY.ToString("N2") + " B";

      lbl_IDX.Text = "IDX:" + IDXLast.ToString("N2") + " | Chg:" + IDXChange.ToString("N2");
      // The percent change is appended only when close is non-zero; for example, a change of 35 on
      // a close of 7000 gives (0.50%).
      if (IDXClose != 0)
      {
        lbl_IDX.Text += " (" + ((IDXChange / IDXClose) * 100).ToString("N2") + "%)";
      }

      string space = "  |  ";

      lbl_Open.Text = space + "O : " + IDXOpen.ToString("N2");
      lbl_Hi.Text = space + "H : " + IDXHi.ToString("N2");
      lbl_Lo.Text = space + "L : " + IDXLow.ToString("N2");
      lbl_Close.Text = space + "C : " + IDXClose.ToString("N2");
      lbl_TFreq.Text = space + "Freq : " + TotalFreq.ToString("N0");
      lbl_TVol.Text = space + "Vol : " + TotalVol.ToString("N2") + " B";
      lbl_TVal.Text = space + "Val : " + TotalVal.ToString("N2") + " T | F.Net : " + IDXNetF;

      // Each label is coloured by comparing its own value with the close value.
      KasiLabelWarna(lbl_IDX, IDXLast, IDXClose);
      KasiLabelWarna(lbl_Open, IDXOpen, IDXClose);
      KasiLabelWarna(lbl_Hi, IDXHi, IDXClose);
      KasiLabelWarna(lbl_Lo, IDXLow, IDXClose);
      KasiLabelWarna(lbl_Close, IDXClose, IDXClose);

      lblTopIDXHi.Text = IDXHi.ToString("N2");
      lblTopIDXLast.Text = IDXLast.ToString("N2");
      lblTopIDXLow.Text = IDXLow.ToString("N2");
      lblTopIDXChange.Text = IDXChange.ToString("N2");
      lblTopIDXChangePercent.Text = ((IDXChange / IDXClose) * 100).ToString("N2") + "%";
      KasiLabelWarna(lblTopIDXLast, IDXLast, IDXClose);
      KasiLabelWarna(lblTopIDXHi, IDXHi, IDXClose);
      KasiLabelWarna(lblTopIDXLow, IDXLow, IDXClose);
      // Both change labels are coloured by last versus close, not by the change value itself.
      KasiLabelWarna(lblTopIDXChange, IDXLast, IDXClose);
      KasiLabelWarna(lblTopIDXChangePercent, IDXLast, IDXClose);
    }


    /// <summary>
    /// Picks one of three fixed colours: one for a value above close, another for a value below,
    /// and the default when the two are equal. The colour is applied as ForeColor. GetType is
    /// compared for equality, so only exact ToolStripStatusLabel or Label instances are recoloured,
    /// and subclasses of either are left unchanged.
    /// </summary>
    private void KasiLabelWarna(object Labelnya, double Nilainya, double Close)
    {
      Color warnaLbl = Color.FromArgb(234, 206, 43);
      if (Nilainya > Close)
      {
        warnaLbl = Color.FromArgb(28, 159, 74);
      }
      else if (Nilainya < Close)
      {
        warnaLbl = Color.FromArgb(226, 60, 47);
      }

      if (typeof(ToolStripStatusLabel) == Labelnya.GetType())
      {
        ((ToolStripStatusLabel)Labelnya).ForeColor = warnaLbl;
      }
      else if (typeof(Label) == Labelnya.GetType())
      {
        ((Label)Labelnya).ForeColor = warnaLbl;
      }
    }

    /// <summary>
    /// Asks for confirmation unless a restart is pending; choosing Cancel re-sends all quote
    /// interests and keeps the form open. Otherwise it clears quote interest and rewrites Stock.XML
    /// and Broker.XML from the data set. It then sets closing, saves the workspace when auto-save
    /// is checked, stores the last workspace in the settings and enters the stopped state.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      if ((!Program.RestartRequest) && (MessageBox.Show("Are you sure to exit?", "Question",
        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
        MessageBoxOptions.RightAlign) == DialogResult.Cancel))
      {
        Program.IqpInfoComm.ResendAllInterestingInfo();
        e.Cancel = true;
        return;
      }

      Program.IqpInfoComm.ClearInterestingOnQuote();
      
      try
      {

        // Deletes in a loop with a 10 ms pause until the file is gone, so the following write
        // starts from a fresh file. Any exception inside this try block is swallowed.
        while (File.Exists(Program.TempsPath + "Stock.XML"))
        {
          File.Delete(Program.TempsPath + "Stock.XML");
          Thread.Sleep(10);
        }

        Program.DSetTALRANIA.Stock.WriteXml(new FileStream(Program.TempsPath + "Stock.XML", FileMode.Create));
        
        while (File.Exists(Program.TempsPath + "Broker.XML"))
        {
          File.Delete(Program.TempsPath + "Broker.XML");
          Thread.Sleep(10);
        }
      }
      catch
      {
        //Dont Show this to User
      }
      
      Program.DSetTALRANIA.Broker.WriteXml(new FileStream(Program.TempsPath + "Broker.XML", FileMode.Create));
      // From here on, on_checkconnectdata and both socket callbacks return early.
      closing = true;

      if (mnuItem_AutoSave.Checked)
      {
        SaveWorkspace();
      }

      TALRANIA.Net.Properties.Settings.Default.LastWorkspace = Program.LastWorkspace;
      TALRANIA.Net.Properties.Settings.Default.Save();
      
      Program.ProgramState = Program.eProgramState.eStStop;
    }

    /// <summary>
    /// Each heartbeat reply restarts the countdown at 15 timer ticks, unless the form is closing.
    /// </summary>
    private void on_checkconnectdata(object sender, RTCheckConnectStatusEventArgs e)
    {
      Trace.WriteLine("<-- HEARTBEAT RT & MI" + DateTime.Now.ToString("HH:mm:ss:"));
      if (closing)
      {
        return;
      }
      _RTHeartbeatMonitor = 15;
    }

    /// <summary>
    /// Maps the first of the controller, dealer, sales and client flags that equals "1" to
    /// StatusUser 1 to 4, in that order; with no flag set, StatusUser keeps its value. It then
    /// disables the order menu items whose permission is "0". This method only disables items, and
    /// it does nothing when the login has no RTUser row.
    /// </summary>
    private void GetPermission()
    {
      S21DSet.RTUserRow rrow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
      if (rrow != null)
      {
        if (rrow.AsController == "1")
        {
          Program.StatusUser = 1;
        }
        else if (rrow.AsDealer == "1")
        {
          Program.StatusUser = 2;
        }
        else if (rrow.AsSales == "1")
        {
          Program.StatusUser = 3;
        }
        else if (rrow.AsClient == "1")
        {
          Program.StatusUser = 4;
        }
      }
      else
      {
        return;
      }

      if (rrow.OrderEntryBuy == "0")
      {
        mnuitemBuyReg.Enabled = false;
      }

      if (rrow.OrderEntrySell == "0")
      {
        mnuitemSelReg.Enabled = false;
      }

      // Only the buy amend permission is checked for the amend menu item.
      if (rrow.AmmendOrderBuy == "0")
      {
        mnuitemAmmendB.Enabled = false;
      }

      if (rrow.WithdrawOrder == "0")
      {
        mnuitemWithdraw.Enabled = false;
      }
    }

    private void DSetTALRANIA_OnMessage(object sender, RTMessageEventArgs e)
    {
      invokeMessage(e.Data.Message);
    }

    delegate void callBackMessage(string theMessage);

    /// <summary>
    /// Trims the text and drops empty messages, then marshals to the UI thread through Invoke,
    /// re-entering with the trimmed text. On the UI thread, a not-logged-on notice triggers
    /// Relogin. A message containing [999] disconnects and disposes the shared connection, shows
    /// the text and stops the program. Any other text goes to the label of form 999 when
    /// DisplayForm returns that form.
    /// </summary>
    private void invokeMessage(string theMessage)
    {
      if (string.IsNullOrEmpty(theMessage))
      {
        return;
      }

      theMessage = theMessage.Trim();

      if (string.IsNullOrEmpty(theMessage) || theMessage.Length <= 0)
      {
        return;
      }

      if (this.InvokeRequired == true)
      {
        callBackMessage invoka = new callBackMessage(invokeMessage);
        this.Invoke(invoka, new object[] { theMessage });
        return;
      }

      if (theMessage.Contains("You are not logged on to this server"))
      {
        Relogin();
        return;
      }

      if (theMessage.Contains("[999]"))
      {
        Program.AllComm.Disconnect();
        Program.AllComm.Dispose();

        MessageBox.Show(theMessage);
        Program.ProgramState = Program.eProgramState.eStStop;
        return;
      }

      var frm = FormCollectionManager.DisplayForm(999) as FormChild.Form999;
      if (frm != null)
      {
        frm.lblMessage.Text = theMessage;
      }
    }

    /// <summary>
    /// Sets MessageColor first, because ShowPanelMessage reads it when painting the label
    /// background.
    /// </summary>
    public void ShowValidasiMessage(string msg)
    {
      MessageColor = Color.FromArgb(226, 40, 27);
      ShowPanelMessage(msg, true);
    }

    /// <summary>
    /// Sizes the label to the text plus padding, centres it horizontally over tbl_Toolbox at y =
    /// 120, and starts tmrMsg at 20 ms with alpha 100. count is not reset here, so a message shown
    /// while count is already above 100 starts fading at once.
    /// </summary>
    private void ShowPanelMessage(string msg, bool flagOrder = true)
    {
      if (string.IsNullOrEmpty(msg))
      {
        return;
      }

      lblMessage.Width = TextRenderer.MeasureText(msg, Font).Width + 20;
      lblMessage.Height = TextRenderer.MeasureText(msg, Font).Height + 30;
      tmrMsg.Interval = 20;
      lblMessage.Text = msg;
      opacity = 100;
      lblMessage.BackColor = Color.FromArgb(opacity, MessageColor);
      lblMessage.Visible = true;
      lblMessage.Location = new Point((tbl_Toolbox.Width / 2) - (lblMessage.Width / 2), 120);
      lblMessage.BringToFront();
      tmrMsg.Start();
    }

    /// <summary>
    /// Fade-out: the first 100 ticks, at least about 2 s at 20 ms, only count. After that, alpha
    /// drops by 1 per tick, and at 90, ten ticks later, the label is hidden, count returns to 0 and
    /// the timer stops.
    /// </summary>
    private void tmrMsg_Tick(object sender, EventArgs e)
    {
      count += 1;
      if (count > 100)
      {
        opacity -= 1;
        lblMessage.BackColor = Color.FromArgb(opacity, MessageColor);
        if (opacity <= 90)
        {
          count = 0;
          lblMessage.Visible = false;
          lblMessage.Text = "";
          tmrMsg.Stop();
        }
      }
    }

    /// <summary>
    /// Clicking the message opens form 887 through PubDisplayForm and hides the message right away,
    /// leaving count as it is.
    /// </summary>
    private void lblMessage_Click(object sender, EventArgs e)
    {
      PubDisplayForm(887);
      lblMessage.Visible = false;
      lblMessage.Text = "";
      tmrMsg.Stop();
    }

    /// <summary>
    /// Paints the server-time label from socketStatus and the RT label from logonStatus; callers
    /// set those flags before calling.
    /// </summary>
    private void ShowStatus()
    {
      if (socketStatus)
      {
        tsStatusServerTime.ForeColor = Color.LimeGreen;
      }
      else
      {
        tsStatusServerTime.ForeColor = Color.Red;
      }

      if (logonStatus)
      {
        tsRTStatus.Text = "RT[*]";
        tsRTStatus.ForeColor = Color.LimeGreen;
      }
      else
      {
        tsRTStatus.Text = "RT[X]";
        tsRTStatus.ForeColor = Color.Red;
      }
    }

    /// <summary>
    /// While connected, derives the server time, sends heartbeats, counts down the heartbeat
    /// monitor, retries the connection while not logged on, and sends pending split and matrix
    /// orders. While disconnected, it only clears socketStatus. In both cases it re-queries the
    /// portfolio components when progress has not moved since the previous tick.
    /// </summary>
    private void tmrTick_Tick(object sender, EventArgs e)
    {
      if (Program.AllComm.Connected)
      {
        // A row with a zero difference makes the server time equal local time until another
        // difference is stored.
        if (Program.DSetTALRANIA.ServerTime.Rows.Count == 0)
        {
          Program.DSetTALRANIA.ServerTime.AddServerTimeRow("", DateTime.Now, DateTime.Now, new TimeSpan(0));
        }

        S21DSet.ServerTimeRow myRow = Program.DSetTALRANIA.ServerTime.Rows[0] as S21DSet.ServerTimeRow;
        // Server time is local time minus the stored Difference; for example, local 09:00:10 with
        // a 10 s difference gives 09:00:00.
        DateTime lastUpdateInTime = DateTime.Now - myRow.Difference;
        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.DateTimeLastUpdate, lastUpdateInTime.ToString("dd-MMM-yyyy HH:mm:ss"));

        tsStatusServerTime.Text = "Server : " + lastUpdateInTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        tsStatusServerTime.ForeColor = Color.LimeGreen;


        if (!socketStatus)
        {
          socketStatus = true;
          ShowStatus();
        }

        Program.ServerDateTime = lastUpdateInTime;

        // Heartbeats go out once at least 5 s have passed since the last send, whatever the tick
        // interval is.
        var itsek = (DateTime.Now - dtheartBeatCounter).TotalSeconds;
        if (itsek >= 5)
        {
          dtheartBeatCounter = DateTime.Now;
          Program.DSetTALRANIA.SendMICheckConnect();
          Program.DSetTALRANIA.SendRTCheckConnectData();
          Trace.WriteLine("--> HEARTBEAT RT & MI" + DateTime.Now.ToString("HH:mm:ss"));
        }

        // At 0 this block is skipped. Otherwise each tick decrements the count, and any non-zero
        // result reports green. Reaching 0 marks both links down, re-arms the count at 60 and
        // reports red.
        if (_RTHeartbeatMonitor > 0)
        {
          _RTHeartbeatMonitor = _RTHeartbeatMonitor - 1;
          if (_RTHeartbeatMonitor == 0)
          {
            _RTHeartbeatMonitor = 60;
            socketStatus = false;
            logonStatus = false;
            ShowStatus();
            // client_connection runs its logout branch only if the RT label was not already red,
            // and ShowStatus above paints it red because logonStatus is now false.
            client_connection(Color.Red);
          }
          else
          {
            client_connection(Color.LimeGreen);
          }
        }

        // While not logged on, every sixth tick calls Reconnect: ticks 1 to 5 only count, and tick
        // 6 reconnects and resets the counter.
        if (!logonStatus)
        {
          ReconnectTick = ReconnectTick + 1;
          if (ReconnectTick > 5)
          {
            Reconnect();
            ReconnectTick = 0;
          }
        }
        SendOrderSplit();
        SendOrderMatrix();

      }
      else
      {
        if (socketStatus)
        {
          socketStatus = false;
          ShowStatus();
        }
      }

      // If progress is equal on two consecutive ticks, the portfolio query is sent again;
      // otherwise the new progress is remembered for the next tick.
      if (portfolio.IsHasAllData == false)
      {
        if (lastPortfolioProgress == portfolio.Progress)
        {
          portfolio.QueryPortfolioComponents();
        }
        else
        {
          lastPortfolioProgress = portfolio.Progress;
        }
      }
    }

    private void Reconnect()
    {
      // servers and ports are parallel arrays indexed by Program.idxServer.
      Program.AllComm.Connect(Program.servers[Program.idxServer], Program.ports[Program.idxServer]);
    }

    /// <summary>
    /// Sends a logon frame on the RT channel with the stored credentials and trading channel "1".
    /// It then blocks the calling thread for 100 ms before sending the MI logon, which carries only
    /// the user and terminal ids.
    /// </summary>
    private void Relogin()
    {
      RTLogOnData theLoginRT = new RTLogOnData();

      theLoginRT.UserId = Program.DSetTALRANIA.LoginData.UserId;
      theLoginRT.Password = Program.DSetTALRANIA.LoginData.Password;
      theLoginRT.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;
      theLoginRT.TradingChannel = "1";
      theLoginRT.Version = Application.ProductVersion;

      RemoteTradingFraming RTFraming = new RemoteTradingFraming();
      Program.AllComm.SendDataRT(RTFraming.CreateFrame(theLoginRT, 0));
      Thread.Sleep(100);

      MIDataLogOn theLoginMI = new MIDataLogOn();
      theLoginMI.UserId = Program.DSetTALRANIA.LoginData.UserId;
      theLoginMI.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;

      MIFraming MIFramin = new MIFraming();
      Program.AllComm.SendDataMI(MIFramin.CreateFrame(theLoginMI, 0));
    }

    /// <summary>
    /// A successful RT logon paints the link green and marks the user as logged on.
    /// </summary>
    private void DSetTALRANIA_OnLoginData(object sender, RTLogOnEventArgs e)
    {
      client_connection(Color.LimeGreen);

      logonStatus = true;
      ShowStatus();
    }

    /// <summary>
    /// Applies the colour to the RT label and treats only a change into red as a lost link. In that
    /// case it runs the logout handler, clears logonStatus and resets the reconnect counter. A red
    /// call while the label is already red changes nothing else.
    /// </summary>
    private void client_connection(System.Drawing.Color thecolor)
    {
      Color tempcolor = tsRTStatus.ForeColor;
      tsRTStatus.ForeColor = thecolor;
      if ((tempcolor != thecolor) && (thecolor == Color.Red))
      {
        mnuitemLogout_Click(new object(), new EventArgs());
        logonStatus = false;
        ShowStatus();
        ReconnectTick = 0;
      }
    }

    /// <summary>
    /// Marshals to the UI thread, ignores the event while closing and otherwise reports the link as
    /// red.
    /// </summary>
    private void ClientSocket_OnDisconnected(object sender, TALRANIA.SecureMultiSocket.DisconnectedEventArgs e)
    {
      if (this.InvokeRequired == true)
      {
        OnDisconnectedCallback invoka = new OnDisconnectedCallback(ClientSocket_OnDisconnected);
        this.Invoke(invoka, new object[] { sender, e });
        return;
      }
      if (closing)
      {
        return;
      }

      client_connection(Color.Red);
    }

    /// <summary>
    /// After a connect, re-sends quote interests, sends heartbeats on both channels and logs on
    /// again. This runs on the UI thread and only when not closing.
    /// </summary>
    private void ClientSocket_OnConnected(object sender, TALRANIA.SecureMultiSocket.ConnectedEventArgs e)
    {
      if (this.InvokeRequired == true)
      {
        OnConnectedCallback invoka = new OnConnectedCallback(ClientSocket_OnConnected);
        this.Invoke(invoka, new object[] { sender, e });
        return;
      }
      if (closing)
      {
        return;
      }

      Program.IqpInfoComm.ResendAllInterestingInfo();
      Program.DSetTALRANIA.SendRTCheckConnectData();
      Program.DSetTALRANIA.SendMICheckConnect();
      Relogin();
    }

    /// <summary>
    /// Any RT command counts as proof of life: it sets green status, a fresh 15-tick countdown and
    /// a cleared reconnect counter.
    /// </summary>
    private void DSetTALRANIA_OnProcessCommandRT(object sender, EventArgs e)
    {
      client_connection(Color.LimeGreen);
      _RTHeartbeatMonitor = 15;
      ReconnectTick = 0;
    }

    /// <summary>
    /// Exceptions thrown by Invoke while marshalling are swallowed. Shows the upper-cased session
    /// name. Any session other than End Post-Trading turns on AutoRequestIntrday, and this handler
    /// never turns it off.
    /// </summary>
    private void DSetTALRANIA_OnSetMarketSession(object sender, System.EventArgs e)
    {
      if (this.InvokeRequired == true)
      {
        try
        {
          var invoka = new OnSetMarketSessionInvoke(DSetTALRANIA_OnSetMarketSession);
          this.Invoke(invoka, new object[] { sender, e });
        }
        catch
        {
        }

        return;
      }

      string strSession = Program.DSetTALRANIA.Session;
      if (string.IsNullOrEmpty(strSession))
        return;

      tsSession.Text = strSession.ToUpper() + " |";
      if (strSession != "End Post-Trading")
      {
        Program.AutoRequestIntrday = true;
      }
    }

    #endregion

    #region Helper

    /// <summary>
    /// Lets the last active form handle the click first when it implements IFormHandleShortcut and
    /// returns true. Otherwise the sender's Tag is read by reflection, so any object with a Tag
    /// property works, and a null Tag converts to 0. Tags of 8000 or more are stored in TAGRef and
    /// shown as form 800; for example, tag 8012 sets TAGRef to 8012 and opens form 800.
    /// </summary>
    private void MenuItemClick(Object sender, EventArgs e)
    {
      if (Program.LastActiveForm is FormChild.IFormHandleShortcut && ((FormChild.IFormHandleShortcut)Program.LastActiveForm).MenuItemClick(sender, e))
      {
        return;
      }
      
      int tag = Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), CultureInfo.InvariantCulture);
      if (tag >= 8000)
      {
        TAGRef = tag;
        tag = 800;
      }

      mFormCollection.DisplayForm(tag);
    }

    /// <summary>
    /// Tags 3, 9, 10, 11 and 21 go to their menu handlers, which apply their own checks; any other
    /// tag goes straight to the form collection. For order tags, the login handler also runs when
    /// the PIN is not logged in, after the order handler has already run.
    /// </summary>
    public void PubDisplayForm(int tag)
    {
      var needpin = false;

      switch (tag)
      {
        case 3:
          mnuitemLogin_Click(new object(), new EventArgs());
          break;
        case 9:
          needpin = true;
          mnuitemBuyReg_Click(new object(), new EventArgs());
          break;
        case 10:
          needpin = true;
          mnuitemSelReg_Click(new object(), new EventArgs());
          break;
        case 11:
          needpin = true;
          mnuitemAmmendB_Click(new object(), new EventArgs());
          break;
        case 21:
          needpin = true;
          mnuitemWithdraw_Click(new object(), new EventArgs());
          break;
        default:
          mFormCollection.DisplayForm(tag);
          break;
      }

      if (needpin && Program.PINState != Program.ePINState.eStLogin)
      {
        mnuitemLogin_Click(new object(), new EventArgs());
      }
    }

    /// <summary>
    /// Dispatches on the menu caption: workspace captions are matched with Contains, the rest by
    /// exact text. Password and PIN changes require a PIN login; otherwise a validation message is
    /// shown and the login form opens. Unmatched names fall through to PubDisplayForm.
    /// </summary>
    public void PubDisplayFormSerach(string name, int tag)
    {
      if (name.Contains("Save Workspace"))
      {
        SaveWorkspaceFormTag(tag);
      }
      else if (name.Contains("Load Workspace"))
      {
        LoadWorkspaceFormTag(tag);
      }
      else if (name == "Load Form File")
      {
        mnuItem_LoadWSFromFile_Click(null, null);
      }
      else if (name == "Save to File")
      {
        mnuItem_SaveWSFromFile_Click(null, null);
      }
      else if (name == "Reset Workspace")
      {
        mnuItem_ResetWorkspace_Click(null, null);
      }
      else if (name == "Exit")
      {
        mnuitemExit_Click(null, null);
      }
      else if (name == "Logout Trading")
      {
        mnuitemLogout_Click(null, null);
      }
      else if (name == "IDX e-IPO")
      {
        mnuItem_EIPO_Click(null, null);
      }
      else if (name == "Change Password")
      {
        if (Program.PINState != Program.ePINState.eStLogin)
        {
          ShowValidasiMessage("Access denied, please login PIN");
          PubDisplayForm(3);
          return;
        }

        PubDisplayForm(tag);
      }
      else if (name == "Change PIN")
      {
        if (Program.PINState != Program.ePINState.eStLogin)
        {
          ShowValidasiMessage("Access denied, please login PIN");
          PubDisplayForm(3);
          return;
        }

        PubDisplayForm(tag);
      }
      else
      {
        PubDisplayForm(tag);
      }
    }

    public void MenuLoginClick()
    {
      mnuitemLogin_Click(new object(), new EventArgs());
    }

    /// <summary>
    /// Child forms are matched by Name, not by type.
    /// </summary>
    public bool isMDIChildExist(string FormName)
    {
      for (int i = 0; i < this.MdiChildren.Length; i++)
      {
        if (this.MdiChildren[i].Name == FormName)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Activates every child with that name, so when there are duplicates the last one ends up
    /// active.
    /// </summary>
    public void ShowMdiChild(string FormName)
    {
      for (int i = 0; i < this.MdiChildren.Length; i++)
      {
        if (this.MdiChildren[i].Name == FormName)
        {
          this.MdiChildren[i].Activate();
        }
      }
    }

    /// <summary>
    /// Requires an RTUser row for the login whose OrderEntryBuy is not "0"; any other value permits
    /// entry. It opens a new Form009 only when none is open, and otherwise activates the open one.
    /// </summary>
    private void mnuitemBuyReg_Click(object sender, System.EventArgs e)
    {
      S21DSet.RTUserRow rrow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
      if (rrow != null)
      {
        if (rrow.OrderEntryBuy == "0")
        {
          ShowValidasiMessage("Access Denied!");
          return;
        }
      }
      else
      {
        ShowValidasiMessage("User Permission Empty, Access Denied!");
        return;
      }

      if (!isMDIChildExist("Form009"))
      {
        mFormCollection.DisplayForm(9);
        return;
      }

      ShowMdiChild("Form009");
    }

    public void mnuitemSelReg_Click(object sender, System.EventArgs e)
    {
      S21DSet.RTUserRow rrow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
      if (rrow != null)
      {
        if (rrow.OrderEntrySell == "0")
        {
          ShowValidasiMessage("Access Denied!");
          return;
        }
      }
      else
      {
        ShowValidasiMessage("User Permission Empty, Access Denied!");
        return;
      }

      if (!isMDIChildExist("Form010"))
      {
        mFormCollection.DisplayForm(10);
        return;
      }

      ShowMdiChild("Form010");
    }

    /// <summary>
    /// Uses the same permission pattern with the advertising buy flag, but after the check it calls
    /// DisplayForm(13) directly without looking for an open child.
    /// </summary>
    private void mnuItem_AdvBuy_Click(object sender, EventArgs e)
    {
      S21DSet.RTUserRow rrow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
      if (rrow != null)
      {
        if (rrow.OrderAdvertisingBuy == "0")
        {
          ShowValidasiMessage("Access Denied!");
          return;
        }
      }
      else
      {
        ShowValidasiMessage("User Permission Empty, Access Denied!");
        return;
      }

      mFormCollection.DisplayForm(13);
    }

    private void mnuItem_AdvSell_Click(object sender, EventArgs e)
    {
      S21DSet.RTUserRow rrow = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
      if (rrow != null)
      {
        if (rrow.OrderAdvertisingSell == "0")
        {
          ShowValidasiMessage("Access Denied!");
          return;
        }
      }
      else
      {
        ShowValidasiMessage("User Permission Empty, Access Denied!");
        return;
      }

      mFormCollection.DisplayForm(14);
    }
    /// <summary>
    /// Acts only when Form200 is the last active form; from any other form, or with none, it routes
    /// the all-orders menu item through MenuItemClick. With Form200 active, Program.BuySell selects
    /// the buy or sell amend item, whose Tag drives MenuItemClick, and any other BuySell value does
    /// nothing.
    /// </summary>
    private void mnuitemAmmendB_Click(object sender, EventArgs e)
    {
      if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200")
      {
        MenuItemClick(mnuitemAllorder, new System.EventArgs());
        return;
      }

      Form cf = Program.LastActiveForm;
      if (cf != null && (cf.GetType() == typeof(FormChild.Form009) ||
          cf != null && cf.GetType() == typeof(FormChild.Form010)))
      {
        return;
      }
      else if (cf.GetType() == typeof(FormChild.Form200))
      {
        if (Program.BuySell == "B")
        {
          MenuItemClick(mnuitemAmmendB, e);
        }
        else if (Program.BuySell == "S")
        {
          MenuItemClick(mnuitemAmmendS, e);
        }
      }
    }
    #endregion
  }
}
