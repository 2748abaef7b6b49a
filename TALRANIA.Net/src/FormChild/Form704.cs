/*
 * Shows a running list of live trades in a grid whose rows are reused as a ring. Trade batches
 * raised by the shared data set are marshalled onto the UI thread and queued in dataLiveList. The
 * tmrDraw tick drains that queue, writing each frame into the row at liveTradeCursor and wrapping
 * once the cursor reaches liveTradeMax; setRowCountProperly derives that limit from the grid
 * height. A context-menu entry opens a stock/index filter that fills filterSearchList, and
 * clicking a row copies its code and price to the shared clipboard. Program.InterestingLiveTrade
 * counts open instances, so only the first load asks for the feed and the last close releases it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using Janus.Windows.GridEX;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form704 : FormChild
    {
        public Form704()
        {
            InitializeComponent();
        }

        #region Event
        private void frm704_Load(object sender, EventArgs e)
        {
            // The layout file must exist, because FileMode.Open throws when it is missing; the
            // using block closes the stream once the layout has been read.
            using (FileStream layoutStream = new FileStream(Program.LayoutsPath + Settings.Default.LiveTrade_FileSetting, FileMode.Open))
            {
                grdxLiveTrade.GridEXObject.LoadLayoutFile(layoutStream);
            }
            // Colouring and the grid settings are applied after the layout is loaded;
            // Program_OnBaseThemeColorChanged repeats the colouring and the two display settings
            // when the theme changes.
            ColoringGridEx.Form704SetColor(grdxLiveTrade);
            RemoveGridMenu(grdxLiveTrade);
            this.grdxLiveTrade.GridEXObject.HideSelection = HideSelection.Highlight;
            this.grdxLiveTrade.GridEXObject.GridLines = GridLines.Both;
            this.grdxLiveTrade.GridEXObject.BoundMode = BoundMode.Bound;

            // This subscription is paired with the -= in Form704_FormClosed; while subscribed, the
            // shared data set holds a reference to this form and keeps calling its handler.
            Program.DSetTALRANIA.OnOneDataLiveTrade += new EventHandler<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            this.grdxLiveTrade.GridEXObject.Click += new EventHandler(GridEXObject_Click);

            // Reference count shared by every open instance: the feed request is sent only on the
            // step from 0 to 1, and Form704_FormClosed releases the feed when the count returns to
            // 0. Example: two open windows give a count of 2; closing one leaves 1 and the feed
            // stays on.
            if (Program.InterestingLiveTrade < 1)
            {
                Program.IqpInfoComm.InterestingOnLiveTrade();
            }
            Program.InterestingLiveTrade++;


            // Appends a separator and a "Select Stocks" item to the grid's existing context menu;
            // the item opens the filter dialog through tsItem_Click.
            this.grdxLiveTrade.GridEX1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            this.grdxLiveTrade.GridEX1.ContextMenuStrip.Items.Add("Select Stocks").Click += new EventHandler(tsItem_Click);
            Program.OnBaseThemeColorChanged += new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
        }
        /// <summary>
        /// Reapplies the colouring, selection and grid-line settings when the application theme
        /// changes; it is unsubscribed in Form704_FormClosed.
        /// </summary>
        void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form704SetColor(grdxLiveTrade);
            this.grdxLiveTrade.GridEXObject.HideSelection = HideSelection.Highlight;
            this.grdxLiveTrade.GridEXObject.GridLines = GridLines.Both;
        }

        void GridEXObject_Click(object sender, EventArgs e)
        {
            // RowPositionFromPoint with no arguments locates the row under the current mouse
            // position; the null check covers clicks that land on no row.
            int rowindex = this.grdxLiveTrade.GridEXObject.RowPositionFromPoint();
            GridEXRow selectedrow = this.grdxLiveTrade.GridEXObject.GetRow(rowindex);
            if (selectedrow == null) return;

            // Only rows already written by processDataLiveTrade have a Code. The copied price is
            // the cell text, so it carries the N0 formatting, e.g. "1,250" rather than 1250 under
            // an English culture.
            if (!string.IsNullOrEmpty(selectedrow.Cells["Code"].Text))
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(Net.Data.EnumClipboardName.StockSummary, selectedrow.Cells["Code"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderPrice, selectedrow.Cells["Price"].Text);
            }
        }
        

        #region Filter
        /// <summary>
        /// Codes returned by the SelectStockCodes dialog, passed back to it so the dialog reopens
        /// with the previous choice.
        /// </summary>
        string[] selectedStockCodes = new string[] { };

        /// <summary>
        /// Offers every StockID in the shared Stock table, lets the user pick through
        /// SelectStockCodes, and replaces filterSearchList with the result. Cancel returns the
        /// previous selection, so the filter is rebuilt from the same codes.
        /// </summary>
        private void tsItem_Click_old(object sender, EventArgs e)
        {
            string[] available = new string[Program.DSetTALRANIA.Stock.Count];
            for (int i = 0; i < available.Length; i++)
            {
                available[i] = Program.DSetTALRANIA.Stock[i].StockID;
            }
            selectedStockCodes = SelectStockCodes.Execute(available, selectedStockCodes);
            filterSearchList.Clear();
            if (selectedStockCodes.Length != 0)
                filterSearchList.AddRange(selectedStockCodes);
        }

        /// <summary>
        /// Last confirmed choices from Form7041, handed back to the dialog so it opens with them
        /// preselected.
        /// </summary>
        List<string> selectedIndex = new List<string>();
        List<string> selectedStock = new List<string>();

        /// <summary>
        /// Codes that a trade frame must match to be shown; an empty list means no filtering. It is
        /// built from the selected stocks plus the member stocks of each selected index.
        /// </summary>
        List<string> filterSearchList = new List<string>();
        private void tsItem_Click(object sender, EventArgs e)
        {
            string[] available = new string[Program.DSetTALRANIA.Stock.Count];
            for (int i = 0; i < available.Length; i++)
            {
                available[i] = Program.DSetTALRANIA.Stock[i].StockID;
            }
            List<string> tmpindex = new List<string>();
            List<string> tmpstock = new List<string>();
            // The filter is replaced only when the dialog returns OK; on any other result the
            // stock, index and filter lists stay as they were.
            if (Form7041.ShowFormFilter(this.selectedIndex, this.selectedStock, out tmpindex, out tmpstock) == System.Windows.Forms.DialogResult.OK)
            {
                this.selectedStock.Clear();
                this.selectedStock.AddRange(tmpstock);
                this.selectedIndex.Clear();
                this.selectedIndex.AddRange(tmpindex);

                // filterSearchList is rebuilt from scratch each time, so stocks and indices that
                // were deselected drop out of the filter.
                filterSearchList.Clear();
                if (this.selectedStock.Count > 0)
                {
                    filterSearchList.AddRange(this.selectedStock);
                }
                foreach (string item in this.selectedIndex)
                {
                    // Single quotes are doubled so that a code containing an apostrophe does not
                    // break the DataTable.Select expression; e.g. O'X becomes IndexCode='O''X'.
                    TALRANIA.Net.Data.S21DSet.JSXIndexDetailRow[] IndexItem = (TALRANIA.Net.Data.S21DSet.JSXIndexDetailRow[])Program.DSetTALRANIA.JSXIndexDetail.Select("IndexCode='" + item.Trim().Replace("'", "''") + "'");
                    if (IndexItem != null && IndexItem.Length > 0)
                    {
                        for (int i = 0; i < IndexItem.Length; i++)
                        {
                            // Index members are added upper-cased and only if not already present,
                            // compared trimmed and case-insensitively; directly selected stocks
                            // are added exactly as the dialog returned them.
                            if (!filterSearchList.Exists(x => x.Trim().ToUpper() == IndexItem[i].StockCode.Trim().ToUpper()))
                            {
                                filterSearchList.Add(IndexItem[i].StockCode.Trim().ToUpper());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Modal picker built once from static controls and reused on every call: a search box and
        /// the list of available codes on the left, add/remove buttons in the middle, and the
        /// chosen codes on the right.
        /// </summary>
        class SelectStockCodes
        {
            static Form frm = new Form();
            static TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
            static Panel panelControl = new Panel();
            static Button buttonOk = new Button();
            static Button buttonCancel = new Button();
            static Button buttonRemove = new Button();
            static Button buttonRemoveAll = new Button();
            static Button buttonAdd = new Button();
            static Panel panelControlAvailable = new Panel();
            static ListBox listBoxAvailable = new ListBox();
            static TextBox textBoxAvailable = new TextBox();
            static Panel panelControlUsed = new Panel();
            static ListBox listBoxUsed = new ListBox();
            /// <summary>
            /// Guards initialize so the controls and handlers are set up only once; running the
            /// setup again would attach each click handler a second time.
            /// </summary>
            static bool isInitialize = false;

            private static void initialize()
            {
                if (isInitialize) return;
                isInitialize = true;
                //////////////////////////////////////////
                tableLayoutPanel1.ColumnCount = 3;
                // Two equal-width list columns around a fixed 80-pixel button column.
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                tableLayoutPanel1.Controls.Add(panelControl, 1, 0);
                tableLayoutPanel1.Controls.Add(panelControlAvailable, 0, 0);
                tableLayoutPanel1.Controls.Add(panelControlUsed, 2, 0);
                tableLayoutPanel1.Dock = DockStyle.Fill;


                panelControl.Controls.Add(buttonOk);
                panelControl.Controls.Add(buttonCancel);
                panelControl.Controls.Add(buttonRemoveAll);
                panelControl.Controls.Add(buttonRemove);
                panelControl.Controls.Add(buttonAdd);
                panelControl.Dock = DockStyle.Fill;
                panelControl.Padding = new Padding(6);

                // OK and Cancel carry DialogResult values, so clicking either closes the modal
                // form and ShowDialog returns that result without a click handler.
                buttonOk.Dock = System.Windows.Forms.DockStyle.Bottom;
                buttonOk.Text = "OK";
                buttonOk.DialogResult = DialogResult.OK;

                buttonCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
                buttonCancel.Text = "Cancel";
                buttonCancel.DialogResult = DialogResult.Cancel;

                buttonRemove.Dock = System.Windows.Forms.DockStyle.Top;
                buttonRemove.Text = "<--";
                buttonRemove.Click += new EventHandler(buttonRemove_Click);

                buttonRemoveAll.Dock = System.Windows.Forms.DockStyle.Top;
                buttonRemoveAll.Text = "<<<";
                buttonRemoveAll.Click += new EventHandler(buttonRemoveAll_Click);

                buttonAdd.Dock = System.Windows.Forms.DockStyle.Top;
                buttonAdd.Text = "-->";
                buttonAdd.Click += new EventHandler(buttonAdd_Click);


                panelControlAvailable.Controls.Add(textBoxAvailable);
                panelControlAvailable.Controls.Add(listBoxAvailable);
                panelControlAvailable.Dock = DockStyle.Fill;
                panelControlAvailable.Padding = new Padding(6);
                textBoxAvailable.Dock = System.Windows.Forms.DockStyle.Top;
                textBoxAvailable.Width = 50;
                textBoxAvailable.KeyPress += new KeyPressEventHandler(textBoxAvailable_KeyPress);
                listBoxAvailable.Dock = System.Windows.Forms.DockStyle.Bottom;
                listBoxAvailable.FormattingEnabled = true;
                listBoxAvailable.Height = 288;

                panelControlUsed.Controls.Add(listBoxUsed);
                panelControlUsed.Dock = DockStyle.Fill;
                panelControlUsed.Padding = new Padding(6);
                listBoxUsed.Dock = DockStyle.Fill;
                listBoxUsed.FormattingEnabled = true;


                frm.Controls.Add(tableLayoutPanel1);
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                frm.Text = "Choose Stock";
                frm.Height = 350;
                frm.StartPosition = FormStartPosition.CenterScreen;

                textBoxAvailable.Select();
            }

            /// <summary>
            /// Only Enter (character 13) commits the typed code, and only when at least four
            /// characters were typed. Apostrophes are stripped and the text is upper-cased, e.g.
            /// "ab'cd" becomes "ABCD". Unlike buttonAdd_Click, no duplicate check is made.
            /// </summary>
            static void textBoxAvailable_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar != 13) return; //if not ENTER
                if (textBoxAvailable.Text.Length < 4) return;
                textBoxAvailable.Text = textBoxAvailable.Text.Replace("'", "");
                textBoxAvailable.Text = textBoxAvailable.Text.ToUpper();
                listBoxUsed.Items.Add(textBoxAvailable.Text);
                textBoxAvailable.Text = "";
            }

            static void buttonRemoveAll_Click(object sender, EventArgs e)
            {
                listBoxUsed.Items.Clear();
            }

            static void buttonRemove_Click(object sender, EventArgs e)
            {
                if (listBoxUsed.SelectedItem == null) return;
                listBoxUsed.Items.Remove(listBoxUsed.SelectedItem);
            }

            /// <summary>
            /// Both lists are reset on every call because the static controls keep their items from
            /// the previous use. On OK the chosen codes are returned in list order; otherwise the
            /// alreadySelected array itself is returned.
            /// </summary>
            public static string[] Execute(string[] available, string[] alreadySelected)
            {
                string[] result = null;
                initialize();
                listBoxAvailable.Items.Clear();
                listBoxUsed.Items.Clear();
                for (int i = 0; i < available.Length; i++)
                {
                    listBoxAvailable.Items.Add(available[i]);
                }
                // Setting Sorted after filling sorts the existing items and keeps later additions
                // in order.
                listBoxAvailable.Sorted = true;
                for (int i = 0; i < alreadySelected.Length; i++)
                {
                    listBoxUsed.Items.Add(alreadySelected[i]);
                }
                listBoxUsed.Sorted = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    result = new string[listBoxUsed.Items.Count];
                    for (int i = 0; i < result.Length; i++)
                    {
                        result[i] = (string)listBoxUsed.Items[i];
                    }
                    return result;
                }
                else
                {
                    return alreadySelected;
                }
            }

            /// <summary>
            /// Copies the highlighted available code to the chosen list unless it is already there.
            /// </summary>
            static void buttonAdd_Click(object sender, EventArgs e)
            {
                if (listBoxAvailable.SelectedItem == null) return;
                if (listBoxUsed.Items.Contains(listBoxAvailable.SelectedItem)) return;
                listBoxUsed.Items.Add(listBoxAvailable.SelectedItem);
            }
        }

        #endregion

        /// <summary>
        /// Queue of received live-trade batches. It is touched only on the UI thread, because the
        /// event handler marshals through Invoke and tmrDraw is a Windows Forms timer, so no
        /// locking is used.
        /// </summary>
        List<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs> dataLiveList = new List<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>();
        delegate void onDataLiveTrade(object sender, TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs e);
        /// <summary>
        /// Runs on whichever thread raises the event and re-enters itself through Invoke so that
        /// the append happens on the UI thread. Disposed forms are skipped, and any exception,
        /// including one from Invoke, is swallowed.
        /// </summary>
        private void DSetTALRANIA_OnOneDataLiveTrade(object sender, TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs e)
        {
            try
            {
                if (this.IsDisposed) return;
                if (this.InvokeRequired)
                {
                    this.Invoke(new onDataLiveTrade(DSetTALRANIA_OnOneDataLiveTrade), sender, e);
                    return;
                }
                if (e == null) return;

                dataLiveList.Add(e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Drains the batches queued so far. The count is taken first, and the finally block
        /// removes exactly that many entries even when a parse throws, so a failing batch is not
        /// retried on later ticks.
        /// </summary>
        private void processDataLiveTrade()
        {
            int dataLivecnt = dataLiveList.Count;
            if (dataLivecnt <= 0) return;

            double lot = 1;
            TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs latestDataLiveTrade;
            try
            {
            for (int i = 0; i < dataLivecnt; i++)
            {
                // The row count is re-checked for each batch, so the ring matches the current grid
                // height before any writing.
                this.setRowCountProperly();
                latestDataLiveTrade = dataLiveList[i];

                for (int x = 0; x < latestDataLiveTrade.FrameCount; x++)
                {
                    #region filter
                    // With a non-empty filter, frames whose code is not in filterSearchList are
                    // skipped; list entries are trimmed and upper-cased, while the frame code is
                    // only upper-cased.
                    if (filterSearchList.Count > 0 && !filterSearchList.Exists(y => y.Trim().ToUpper() == latestDataLiveTrade.FrameData[x].Code.ToUpper()))
                    {
                        continue;
                    }
                    #endregion

                    // Wraps the cursor to the top row once it reaches liveTradeMax, so the grid
                    // reuses its rows and the newest trade overwrites the oldest. Example: with 29
                    // rows, after writing row 28 the next frame goes to row 0.
                    if (liveTradeCursor >= liveTradeMax)
                    {
                        liveTradeCursor = 0;
                    }
                    grdxLiveTrade.GridEXObject.MoveTo(liveTradeCursor++);

                    // GetRow with no argument returns the row that MoveTo just made current.
                    GridEXRow row = grdxLiveTrade.GridEXObject.GetRow();
                    if (row != null)
                    {
                        // Volume is shown in lots: with a lot size of 100, a raw volume of "2500"
                        // is displayed as "25".
                        lot = Program.DSetTALRANIA.GetLotSize(latestDataLiveTrade.FrameData[x].Code);
                        row.BeginEdit();
                        row.Cells["Code"].Value = latestDataLiveTrade.FrameData[x].Code;
                        row.Cells["AveragePrice"].Value = latestDataLiveTrade.FrameData[x].TradeData.AveragePrice;
                        row.Cells["Buyer"].Value = latestDataLiveTrade.FrameData[x].TradeData.Buyer;
                        row.Cells["BuyerType"].Value = latestDataLiveTrade.FrameData[x].TradeData.BuyerType;
                        row.Cells["Change"].Value = latestDataLiveTrade.FrameData[x].TradeData.Change;
                        row.Cells["Date"].Value = latestDataLiveTrade.FrameData[x].TradeData.Date;
                        // Price must be an integer string; otherwise int.Parse throws and ends the
                        // batch. N0 adds group separators and no decimals.
                        row.Cells["Price"].Value = int.Parse(latestDataLiveTrade.FrameData[x].TradeData.Price).ToString("N0");
                        row.Cells["Seller"].Value = latestDataLiveTrade.FrameData[x].TradeData.Seller;
                        row.Cells["SellerType"].Value = latestDataLiveTrade.FrameData[x].TradeData.SellerType;
                        // A six-character time such as "093015" is shown as "09:30:15".
                        row.Cells["Time"].Value = ParseIqpTime(latestDataLiveTrade.FrameData[x].TradeData.Time);
                        row.Cells["Number"].Value = latestDataLiveTrade.FrameData[x].TradeData.TradeNumber;
                        row.Cells["Volume"].Value = (double.Parse(latestDataLiveTrade.FrameData[x].TradeData.Volume) / lot).ToString("N0");
                        row.EndEdit();
                    }
                }
            }
            }
            finally
            {
                dataLiveList.RemoveRange(0, dataLivecnt);
            }
        }

        /// <summary>
        /// Next ring row to write, and the ring size that setRowCountProperly recalculates.
        /// </summary>
        private int liveTradeCursor = 0;
        private int liveTradeMax = 0;
        /// <summary>
        /// Two reference points, each a row count n at a grid height h, that define the straight
        /// line in calculateRowCount.
        /// </summary>
        private const double n1 = 15.2;
        private const double h1 = 265;
        private const double n2 = 31.2;
        private const double h2 = 521;
        /// <summary>
        /// Linear interpolation through (265, 15.2) and (521, 31.2): slope 16/256 = 0.0625 rows per
        /// pixel, intercept -1.3625, result floored. Example: a height of 495 gives 30.9375 -
        /// 1.3625 = 29.575, so 29 rows; a height of 22 gives 0, and smaller heights give negative
        /// counts.
        /// </summary>
        private int calculateRowCount(int height)
        {
            //our base for y = mx + b equation
            double X1 = h1;
            double X2 = h2;
            double Y1 = n1;
            double Y2 = n2;

            //our equation
            double M = (Y1 - Y2) / (X1 - X2);
            double B = Y1 - M * X1;

            double x = height;
            return (int)(Math.Floor((x * M) + B));
        }
        /// <summary>
        /// Adds blank rows, or deletes surplus ones from the end, until the grid's row count equals
        /// liveTradeMax. MoveLast selects the last row and each pass deletes the current row.
        /// Exceptions are swallowed, so a failure can leave the rows partly adjusted.
        /// </summary>
        private void setRowCountProperly()
        {
            try
            {
                liveTradeMax = this.calculateRowCount(this.grdxLiveTrade.GridEXObject.ClientSize.Height);

                int currentRowCount = this.grdxLiveTrade.GridEXObject.RowCount;
                if (liveTradeMax > currentRowCount)
                {
                    int s = liveTradeMax - currentRowCount;
                    for (int i = 0; i < s; i++)
                    {
                        this.grdxLiveTrade.GridEXObject.AddItem();
                    }
                }
                else if (currentRowCount > liveTradeMax)
                {
                    int d = currentRowCount - liveTradeMax;
                    this.grdxLiveTrade.GridEXObject.MoveLast();
                    for (int i = 0; i < d; i++)
                    {
                        GridEXRow row = this.grdxLiveTrade.GridEXObject.GetRow();
                        if (row != null)
                        {
                            row.Delete();
                        }
                    }
                }
            }
            catch
            {

            }
        }


        private void GridEXObject_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
            if (e.Row.Cells["Change"].Value.ToString() == "0")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Undoes frm704_Load: it lowers the shared interest count and releases the feed when the
        /// count reaches 0, removes both event subscriptions, and saves the grid layout as
        /// LiveTrade.gxl.
        /// </summary>
        private void Form704_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.InterestingLiveTrade--;
            if (Program.InterestingLiveTrade == 0)
            {
                Program.IqpInfoComm.DeinterestingOnLiveTrade();
            }

            // A new delegate for the same method and instance compares equal, so -= removes the
            // handler added in load.
            Program.DSetTALRANIA.OnOneDataLiveTrade -= new EventHandler<TALRANIA.Net.Data.S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            Program.OnBaseThemeColorChanged -= new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            SaveGrid(grdxLiveTrade, "LiveTrade.gxl");
        }
        /// <summary>
        /// Records this form as the most recently active one in the shared Program state.
        /// </summary>
        private void frm704_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Escape hides the form instead of closing it, so FormClosed does not run and the feed
        /// subscription and interest count stay in place.
        /// </summary>
        private void grdxLiveTrade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Inserts colons after the second and fourth characters: "093015" becomes "09:30:15".
        /// Strings shorter than six are returned unchanged, and characters past the sixth are
        /// dropped.
        /// </summary>
        private static string ParseIqpTime(string source)
        {
            if (source.Length < 6) return source;
            System.Text.StringBuilder dest = new System.Text.StringBuilder();
            dest.Append(source.Substring(0, 2));
            dest.Append(":");
            dest.Append(source.Substring(2, 2));
            dest.Append(":");
            dest.Append(source.Substring(4, 2));
            return dest.ToString();
        }

        /// <summary>
        /// Uses the same scheme for dates: "12345678" becomes "1234/56/78". Shorter strings pass
        /// through unchanged, and characters past the eighth are dropped.
        /// </summary>
        private static string ParseIqpDate(string source)
        {
            if (source.Length < 8) return source;
            System.Text.StringBuilder dest = new System.Text.StringBuilder();
            dest.Append(source.Substring(0, 4));
            dest.Append("/");
            dest.Append(source.Substring(4, 2));
            dest.Append("/");
            dest.Append(source.Substring(6, 2));
            return dest.ToString();
        }

        /// <summary>
        /// Resizes the ring to the new grid height, then gives the shared data set a row count
        /// computed from the whole form height rather than the grid; e.g. a form 521 pixels high
        /// gives 31.
        /// </summary>
        private void Form704_ResizeEnd(object sender, EventArgs e)
        {
            this.setRowCountProperly();
            Program.DSetTALRANIA.MAX_TRADE_ROW = this.calculateRowCount(this.Height);
        }
        #endregion

        /// <summary>
        /// Enabled in the designer with the default 100 ms interval; each tick draws whatever
        /// batches have queued since the previous one.
        /// </summary>
        private void tmrDraw_Tick(object sender, EventArgs e)
        {
            processDataLiveTrade();
        }


    }
}
