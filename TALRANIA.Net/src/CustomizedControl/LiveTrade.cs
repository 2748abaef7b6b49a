/*
 * Shows the latest trades of one selected stock in a grid whose fixed rows are reused as a ring.
 * Trade frames from the shared data set arrive through an event, are moved onto the UI thread and
 * queued. A 250 ms timer drains the queue, writing each matching frame into the row at the cursor
 * and wrapping at the visible row count. That count follows the grid height through a linear
 * formula. Open instances are counted in Program.InterestingLiveTrade, so the first one requests
 * the feed and the last one releases it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TALRANIA.Net;
using Janus.Windows.GridEX;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class LiveTrade : UserControl
    {
        // static variable
        private const double n1 = 15.2;   //微分值
        /// <summary>
        /// (h1, n1) and (h2, n2) are two points mapping a height in pixels to a row count;
        /// calculateRowCount draws a line through them.
        /// </summary>
        private const double h1 = 265;    //微分高度
        private const double n2 = 31.2;
        private const double h2 = 521;

        // public properties
        string strRunningStockID = "";
        /// <summary>
        /// Only frames whose Code equals this id are shown, and an empty or blank id makes the
        /// control ignore incoming data.
        /// </summary>
        public string setSelectedStockID {
            get { return strRunningStockID; }
            set { strRunningStockID = value;}
        }

        /// <summary>
        /// Received events waiting for the next timer tick; the list is read and trimmed only on
        /// the UI thread.
        /// </summary>
        private List<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs> liveDataList = new List<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>();

        private delegate void onDataLiveTrade(object sender, TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs e);

        private bool stsInteresting = false;
        /// <summary>
        /// Next row to overwrite; it is reset to 0 before use whenever it has reached liveTradeMax.
        /// </summary>
        private int liveTradeCursor = 0;
        private int liveTradeMax = 0;

        public LiveTrade()
        {
            InitializeComponent();
        }

        //============================================================================
        // purpose: when selected different stock id clear the grid list
        //============================================================================
        public void clearGridListonStockChange()
        {
            // Empties the grid and restarts the cursor at row 0; the next batch recreates the rows
            // through setRowCountProperly.
            grdxLiveTrade.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            grdxLiveTrade.GridEXObject.ClearItems();
            liveTradeCursor = 0;
        }

        //============================================================================
        // purpose: form live trade load
        //============================================================================
        private void LiveTrade_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // Pairs with the removal in Form_Closed; if Form_Closed is not called, the handler
            // stays attached to the shared data set.
            Program.DSetTALRANIA.OnOneDataLiveTrade += new EventHandler<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            grdxLiveTrade.GridEX1.ScrollBarWidth = 8;

            // A layout saved by Form_Closed takes precedence over the default named in settings. A
            // missing default file makes the FileStream constructor throw.
            string FileName = System.IO.File.Exists(Program.LayoutsPath + "SelectedLiveTrade.gxl") ? Program.LayoutsPath + "SelectedLiveTrade.gxl" : Program.LayoutsPath + Properties.Settings.Default.LiveTrade_FileSetting;
            using (FileStream fs = new FileStream(FileName, FileMode.Open))
            {
                grdxLiveTrade.GridEXObject.LoadLayoutFile(fs);
            }

            grdxLiveTrade.GridEXObject.AlternatingColors = false;
            grdxLiveTrade.GridEXObject.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            grdxLiveTrade.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            grdxLiveTrade.GridEX1.ColumnAutoResize = true;

            // The first open instance asks for the live trade feed, and the counter records how
            // many instances are open.
            if (Program.InterestingLiveTrade < 1) Program.IqpInfoComm.InterestingOnLiveTrade();
            Program.InterestingLiveTrade++;
        }

        //============================================================================
        // purpose: to colect iqplus data
        //============================================================================
        private void DSetTALRANIA_OnOneDataLiveTrade(object sender, TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs e)
        {
            // Invoke reruns the handler on the UI thread and waits for it, so liveDataList is only
            // ever touched there, alongside the timer tick.
            if (InvokeRequired)
            {
                Invoke(new onDataLiveTrade(this.DSetTALRANIA_OnOneDataLiveTrade), new object[] { sender, e });
                return;
            }

            if (e == null) return;
            if (e.FrameCount <= 0) {
                return;
            }
            // Nothing is queued while no stock is selected, so trades received then are never
            // shown.
            if (string.IsNullOrEmpty(this.strRunningStockID) || this.strRunningStockID.Trim() == "") return;
            liveDataList.Add(e);
        }

        //============================================================================
        private void processLiveTradeData()
        {
            int incomingListCount = 0;
            try
            {
                // The count is taken once, so the finally block removes exactly the entries looked
                // at, even when the loop leaves early.
                incomingListCount = liveDataList.Count;
                if (incomingListCount <= 0) return;
                TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs e;
                for (int i = 0; i < incomingListCount; i++)
                {
                    e = liveDataList[i];
                    setRowCountProperly();
                    // Returning here still runs the finally block, so clearing the stock id
                    // mid-batch discards the counted entries.
                    if (string.IsNullOrEmpty(strRunningStockID) || this.strRunningStockID.Trim() == "") return;
                    double lotSize = 1;
                    for (int cols = 0; cols < e.FrameCount; cols++)
                    {
                        bool allowStockData = true;
                        // allowStockData ends up false exactly for the selected stock, and only
                        // those frames are written.
                        if (e.FrameData[cols].Code == this.strRunningStockID)
                        {
                            allowStockData = false;
                        }

                        if (!allowStockData)
                        {
                            // move cursor if reach max
                            if (liveTradeCursor >= liveTradeMax)
                            {
                                // With liveTradeMax 23, the cursor runs from 0 to 22, and the 24th
                                // trade overwrites row 0 again.
                                liveTradeCursor = 0;
                            }

                            // set which row to use
                            grdxLiveTrade.GridEXObject.MoveTo(liveTradeCursor++);
                            GridEXRow row = grdxLiveTrade.GridEXObject.GetRow();
                            lotSize = Program.DSetTALRANIA.GetLotSize(e.FrameData[cols].Code);
                            row.BeginEdit();
                            row.Cells["Code"].Value = e.FrameData[cols].Code;
                            row.Cells["AveragePrice"].Value = e.FrameData[cols].TradeData.AveragePrice;
                            row.Cells["Buyer"].Value = e.FrameData[cols].TradeData.Buyer;
                            row.Cells["BuyerType"].Value = e.FrameData[cols].TradeData.BuyerType;
                            row.Cells["Change"].Value = e.FrameData[cols].TradeData.Change;
                            row.Cells["Date"].Value = e.FrameData[cols].TradeData.Date;
                            // Price is parsed as an integer and formatted with group separators;
                            // text that is not an integer throws and ends the batch.
                            row.Cells["Price"].Value = int.Parse(e.FrameData[cols].TradeData.Price).ToString("N0");
                            row.Cells["Seller"].Value = e.FrameData[cols].TradeData.Seller;
                            row.Cells["SellerType"].Value = e.FrameData[cols].TradeData.SellerType;
                            row.Cells["Time"].Value = ParseIqpTime(e.FrameData[cols].TradeData.Time);
                            row.Cells["Number"].Value = e.FrameData[cols].TradeData.TradeNumber;
                            // Volume is shown in lots: a volume of 5000 with lot size 100 gives
                            // 50.
                            row.Cells["Volume"].Value = (double.Parse(e.FrameData[cols].TradeData.Volume) / lotSize).ToString("N0");
                            row.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            finally
            {
                // The counted entries are dropped whether or not the batch was written, so a
                // failing entry is not retried; the exception goes to the debug output.
                liveDataList.RemoveRange(0, incomingListCount);
            }
        }

        //============================================================================
        // purpose: calculate visible row count
        //============================================================================
        private int calculateRowCount(int height)
        {
            // The line through (265, 15.2) and (521, 31.2) has slope 16 / 256 = 0.0625 and
            // intercept -1.3625. A height of 400 gives 23.64, which is truncated to 23 rows.
            double x = Convert.ToDouble(height);
            double diff = (n2 - n1) / (h2 - h1);
            double y = diff * x + (n1 - diff * h1);

            return (int)y;
        }

        //============================================================================
        // purpose: make sure visible row count set properly
        //============================================================================
        private void setRowCountProperly()
        {
            // Uses the grid's client height, whereas OnFormResize uses the control's own height.
            liveTradeMax = calculateRowCount(grdxLiveTrade.GridEXObject.ClientSize.Height);

            int previousLiveTradeRows = grdxLiveTrade.GridEXObject.RowCount;
            // Adds blank rows at the end when the grid has grown. When it has shrunk, it moves to
            // the last row and deletes the current row once per surplus row.
            if (liveTradeMax > previousLiveTradeRows) {
                int diff = liveTradeMax - previousLiveTradeRows;
                for (int i = 0; i < diff; i++) {
                    grdxLiveTrade.GridEXObject.AddItem();
                }
            }
            else {
                if (previousLiveTradeRows > liveTradeMax) {
                    int diff = previousLiveTradeRows - liveTradeMax;

                    grdxLiveTrade.GridEXObject.MoveLast();
                    for (int i = 0; i < diff; i++) {
                        grdxLiveTrade.GridEXObject.GetRow().Delete();
                    }
                }
            }
        }

        private void GridEXObject_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
            if (e.Row.Cells["Change"].Value.ToString() == "0")
                e.Handled = true;
        }
        //============================================================================
        // purpose: liveTrade form closing
        //============================================================================
        public void Form_Closed()
        {
            // The last instance to close releases the feed subscription.
            Program.InterestingLiveTrade--;
            if (Program.InterestingLiveTrade == 0) Program.IqpInfoComm.DeinterestingOnLiveTrade();
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in LiveTrade_Load.
            Program.DSetTALRANIA.OnOneDataLiveTrade -= new EventHandler<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            string strLayoutFile = "SelectedLiveTrade.gxl";
            try
            {
                // Saves the layout that LiveTrade_Load prefers next time. A missing path or a bad
                // file name is ignored, and other errors propagate.
                FileStream fs = new FileStream(Program.LayoutsPath + strLayoutFile, FileMode.Create);
                grdxLiveTrade.GridEXObject.SaveLayoutFile(fs);
                fs.Close();
            }
            catch (FileNotFoundException) { }
            catch (ArgumentException) { }
            catch
            {
                throw;
            }
        }

        //============================================================================
        private static string ParseIqpTime(string source)
        {
            // Turns hhmmss digits into hh:mm:ss, so 093015 becomes 09:30:15. Shorter text is
            // returned unchanged, and characters beyond six are dropped.
            if (source.Length < 6)
                return source;

            StringBuilder result = new StringBuilder();
            result.Append(source.Substring(0, 2)); //Hour
            result.Append(":");
            result.Append(source.Substring(2, 2)); //Minute
            result.Append(":");
            result.Append(source.Substring(4, 2)); //Second
            return result.ToString();
        }

        //============================================================================
        private static string ParseIqpDate(string source)
        {
            // Turns yyyymmdd digits into yyyy/mm/dd; shorter text is returned unchanged.
            if (source.Length < 8)
                return source;

            StringBuilder result = new StringBuilder();
            result.Append(source.Substring(0, 4)); //Year
            result.Append("/");
            result.Append(source.Substring(4, 2)); //Month
            result.Append("/");
            result.Append(source.Substring(6, 2)); //Day
            return result.ToString();
        }

        //============================================================================
        public void OnFormResize()
        {
            // Publishes the row count for the control's current height to the shared data set.
            Program.DSetTALRANIA.MAX_TRADE_ROW = this.calculateRowCount(this.Height);
        }

        //============================================================================
        public void Form_ResizeEnd(int mdiWidth, int mdiHeight)
        {
            Program.DSetTALRANIA.MAX_TRADE_ROW = this.calculateRowCount(this.Height);
        }

        //============================================================================
        // purpose: tick 用
        //============================================================================
        private void tmrProcess_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 250 ms, as set in the designer.
            processLiveTradeData();
        }
    }
}
