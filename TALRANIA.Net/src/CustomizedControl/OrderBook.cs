/*
 * Shows a live order book and a quote summary for one stock, filled by polling the shared
 * Program.DSetTALRANIA dataset. Setting StockCode calls GetData, which moves the quote
 * subscription to the new stock and empties the local dsMarketInfo copy. A 400 ms timer, started
 * in Load, runs transfer_data_quote to fill the labels and transfer_data_orderbook to copy the
 * stock's order-book rows into dsMarketInfo. DisplayData then reads those rows back through
 * OrderBookDataSource and writes bids and offers side by side into unbound grid rows. Both
 * transfers skip their work while the ArrivalSequence of the first matching row is unchanged, and
 * DestroyEvents stops the timer and drops the subscription.
 */
using TALRANIA.Net.Data;
using TALRANIA.LayoutTools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using Janus.Windows.GridEX;
using System.Collections.Generic;

namespace TALRANIA.Net.CustomizedControl {
    /// <summary>
    /// DisplayData reads _bsource, which only Load assigns, so the timer and any DisplayData call
    /// belong after the Load event.
    /// </summary>
    public class OrderBook : UserControl {
        /// <summary>
        /// Local copy holding only the current stock's quote row and order-book rows, imported from
        /// the shared dataset on each changed tick; its OrderBook table is the data member of
        /// OrderbookBS.
        /// </summary>
        private S21DSet dsMarketInfo = new S21DSet();
        /// <summary>
        /// Bound to dsMarketInfo's OrderBook table and handed to OrderBookDataSource in Load;
        /// DisplayData accepts its List only as a DataView or DataViewManager.
        /// </summary>
        private BindingSource OrderbookBS = new BindingSource();
        /// <summary>
        /// Polling timer; Load sets 400 ms and enables it, DestroyEvents disables it and removes
        /// the handler.
        /// </summary>
        private Timer tmrTransferData = new Timer();
        /// <summary>
        /// Shows the full N0 value for labels whose text is shortened by Program.FormatNumber, and
        /// the titles for the short captions.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        
        /// <summary>
        /// Pooled holder for one order-book level, with fields kept as the strings read from the
        /// table. Up to 50 instances are pooled, and they are reused on every DisplayData
        /// pass, so a reference held from an earlier pass will show later values.
        /// </summary>
        private class _dataorder {
            /// <summary>
            /// Raw strings as read from the table; they are parsed with doubletryparse only when
            /// the grid is filled.
            /// </summary>
            public string Lot, Volume, Price, Number;
            public _dataorder() { }
            /// <summary>
            /// Static, so every OrderBook control shares one pool; it is created on the first
            /// GetNext call.
            /// </summary>
            private static _dataorder[] reps;
            /// <summary>
            /// Index of the next free slot; DisplayData calls Reset before each pass so slots are
            /// reused from 0.
            /// </summary>
            private static int current;

            public static void Reset() {
                current = 0;
            }

            /// <summary>
            /// Hands out slots in order: after Reset the first call returns reps[0] and the third
            /// returns reps[2].
            /// </summary>
            public static _dataorder GetNext() {
                if (reps == null) {
                    reps = new _dataorder[50];
                    for (int i = 0; i < reps.Length; i++) {
                        reps[i] = new _dataorder();
                    }
                }
                // Past 50 requests a fresh instance is returned instead of reusing a slot.
                if (current >= 50)
                    return new _dataorder();
                return reps[current++];
            }
        }

        /// <summary>
        /// Filled in table order by DisplayData, so element 0 is whichever qualifying row came
        /// first; BestBidPrice and BestOfferPrice report that element.
        /// </summary>
        ArrayList Bid = new ArrayList();
        ArrayList Offer = new ArrayList();

        /// <summary>
        /// Returns the raw Price string of the first bid from the last DisplayData pass, or "0"
        /// when there are no bids.
        /// </summary>
        public string BestBidPrice() {
            if (Bid.Count > 0)
                return ((_dataorder)Bid[0]).Price;
            return "0";
        }

        public string BestOfferPrice() {
            if (Offer.Count > 0)
                return ((_dataorder)Offer[0]).Price;
            return "0";
        }

        /// <summary>
        /// Gives the text of the first selected row's BidPrice or OfferPrice cell, and only when
        /// the current column is one of those two; no selection, any other column or any exception
        /// yields "0".
        /// </summary>
        [Category("Data")]
        public string SelectedPrice {
            get {
                try {
                    if (gridEXAdvOrderBook.GridEXObject.SelectedItems.Count == 0)
                        return "0";

                    GridEXRow gridexrow = gridEXAdvOrderBook.GridEXObject.SelectedItems[0].GetRow();
                    if (gridexrow == null || gridEXAdvOrderBook.GridEXObject.CurrentColumn == null)
                        return "0";

                    GridEXCell cell = null;
                    // Matches the grid's current column to the price columns by column index,
                    // since the current column is not a cell of the row.
                    if (gridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == gridexrow.Cells["BidPrice"].Column.Index) {
                        cell = gridexrow.Cells["BidPrice"];
                    } else if (gridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == gridexrow.Cells["OfferPrice"].Column.Index) {
                        cell = gridexrow.Cells["OfferPrice"];
                    }

                    if (cell == null)
                        return "0";

                    return cell.Text;
                } catch {
                    return "0";
                }
            }
        }

        /// <summary>
        /// Apostrophe-stripped code of the subscribed stock; empty until the first StockCode set,
        /// and the timer tick does nothing while it is empty.
        /// </summary>
        String lastStockId = "";
        private BindingSource _bsource;
        private string _stockcode;
        private string _BoardID;
        private string _Info;
        /// <summary>
        /// Set only when a layout file is actually loaded; SaveLayout writes back to this path.
        /// </summary>
        private String orderBookLayout;
        /// <summary>
        /// Read per stock in GetData; DisplayData multiplies lots by it only when BoardID is "NG".
        /// </summary>
        private double LotSize;
        /// <summary>
        /// Turns true once a layout file loads; until then OrderBook_Resize does nothing.
        /// </summary>
        private bool resize = false;

        private IContainer components;
        private GridEXAdv gridEXAdvOrderBook;
        private TableLayoutPanel tblQoute;
        private Label lblFreq;
        private Label lblFreq_T;
        private Label lblVolume;
        private Label lblVolume_T;
        private Label lblValue;
        private Label lblValue_T;
        private Label lblAverage;
        private Label lblAverage_T;
        private Label lblHigh;
        private Label lblHigh_T;
        private Label lblLow;
        private Label lblLow_T;
        private Label lblChange;
        private Label lblChange_T;
        private Label lblOpen;
        private Label lblOpen_T;
        private Label lblClose;
        private Label lblClose_T;
        private Label lblLast;
        private Label lblLast_T;
        private TableLayoutPanel TblHeader;
        private QouteInfo pnlInfo;
        private Label lblNotasi;
        private Label lblIEV;
        private Label lblIEVTitle;
        private Label lblIEP;
        private Label lblIEPTitle;

        public OrderBook() {
            if (DesignMode) {
                return;
            }
            // Builds the child controls and wires the Load, Resize, grid DoubleClick and grid
            // MouseDown handlers.
            InitializeComponent();
        }

        public GridEXAdv GridEXAdvOrderBook {
            get { return gridEXAdvOrderBook; }
        }

        /// <summary>
        /// Binds the local order-book table and starts polling, so no tick can reach DisplayData
        /// before _bsource is set.
        /// </summary>
        private void OrderBook_Load(object sender, EventArgs e) {
            if (DesignMode) {
                return;
            }
            OrderbookBS.DataSource = dsMarketInfo;
            OrderbookBS.DataMember = "OrderBook";
            // The setter takes it because the type is exactly BindingSource.
            OrderBookDataSource = OrderbookBS;

            tmrTransferData.Interval = 400;
            tmrTransferData.Tick += new EventHandler(tmrTransferData_Tick);
            tmrTransferData.Enabled = true;

            toolTip1.ShowAlways = true;

            gridEXAdvOrderBook.GridEX1.ColumnAutoResize = true;
        }
        /// <summary>
        /// Writes pivot into the PivotPrice cell of every row now in the grid; ClearData passes 0,
        /// and transfer_data_orderbook passes the quote's close price after redrawing.
        /// </summary>
        public void SetRecolor(double pivot, double last) {
            for (int i = 0; i < gridEXAdvOrderBook.GridEXObject.RowCount; i++) {
                GridEXRow row = gridEXAdvOrderBook.GridEXObject.GetRow(i);
                row.BeginEdit();
                row.Cells["PivotPrice"].Value = pivot;
                row.EndEdit();
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file at orderBookLayout, which holds the last
        /// layout path that loaded.
        /// </summary>
        public void SaveLayout() {
            using (FileStream fstream = new FileStream(orderBookLayout, FileMode.Create)) {
                gridEXAdvOrderBook.GridEXObject.SaveLayoutFile(fstream);
            }
        }

        [Category("Layouts"), Description("Filename of GXL file used to define OrderBook Grid layout.")]
        public string OrderBookLayout {
            // A path that does not exist is ignored, keeping the previous layout and path; a
            // loaded file also sets an 8 px scroll bar and enables resize handling.
            set {
                if (File.Exists(value)) {
                    using (FileStream fstream = new FileStream(value, FileMode.Open)) {
                        gridEXAdvOrderBook.GridEXObject.LoadLayoutFile(fstream);
                        orderBookLayout = value;
                    }
                    gridEXAdvOrderBook.GridEXObject.ScrollBarWidth = 8;
                    resize = true;
                }
            }
        }

        [Category("Data"), DefaultValue(""), AttributeProvider(typeof(IListSource))]
        public BindingSource OrderBookDataSource {
            get { return _bsource; }
            // Null and any type derived from BindingSource are rejected by the exact type test,
            // leaving the old source in place.
            set {
                if (value == null)
                    return;

                if (value.GetType() != typeof(BindingSource))
                    return;
                _bsource = value;
            }
        }

        [Category("Data")]
        public string StockCode {
            get {
                return _stockcode;
            }
            // Ignored for null or while the grid has no root table, so _stockcode keeps its old
            // value; otherwise GetData runs before the caption changes.
            set {
                if (value == null)
                    return;
                if (gridEXAdvOrderBook.GridEXObject.RootTable == null)
                    return;
                _stockcode = value;
                GetData(value);
                gridEXAdvOrderBook.GridEXObject.RootTable.Caption = value;
            }
        }

        [Category("Data")]
        public string BoardID {
            get {
                return _BoardID;
            }
            set {
                _BoardID = value;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the local order-book table: it clears the grid, sorts the current
        /// stock's rows into Bid and Offer, then writes level i of each side into grid row i.
        /// </summary>
        public void DisplayData() {
            ClearData();
            Bid.Clear();
            Offer.Clear();

            DataTable dtordbook;
            DataView ordbookdv;
            // A DataViewManager gives the first table of its DataSet in a new view; a DataView is
            // used as is; any other list returns with the grid already cleared.
            if (_bsource.List.GetType() == typeof(DataViewManager)) {
                DataViewManager dataViewManager = (DataViewManager)_bsource.List;
                dtordbook = dataViewManager.DataSet.Tables[0];
                ordbookdv = dataViewManager.CreateDataView(dtordbook);
            } else if (_bsource.List.GetType() == typeof(DataView)) {
                ordbookdv = (DataView)_bsource.List;
                dtordbook = ordbookdv.Table;
            } else
                return;

            // GetNext runs before the skip checks below, so a dropped row still uses a slot; 30
            // rows for the stock use 30 slots even if five have price "0".
            _dataorder.Reset();
            for (int i = 0; i < ordbookdv.Count; i++) {
                if ((string)ordbookdv[i]["StockCode"] != _stockcode)
                    continue;

                _dataorder bs = _dataorder.GetNext();
                bs.Price = (string)ordbookdv[i]["Price"];
                bs.Lot = (string)ordbookdv[i]["Lot"];
                bs.Number = (string)ordbookdv[i]["Number"];
                bs.Volume = (string)ordbookdv[i]["Volume"];

                // The test is on the exact string "0"; a row is dropped for volume only when both
                // Lot and Volume parse to 0 or less, so Lot "0" with Volume "500" is kept.
                if (bs.Price == "0") continue;
                if (doubletryparse(bs.Lot) <= 0 && doubletryparse(bs.Volume) <= 0) continue;

                // BuySell "S" goes to Offer and "B" to Bid; a row with any other value is filled
                // but dropped.
                if ((string)ordbookdv[i]["BuySell"] == "S")
                    Offer.Add(bs);
                else if ((string)ordbookdv[i]["BuySell"] == "B")
                    Bid.Add(bs);
            }
            // Row count is the longer side, or the grid's current row count if larger: 7 bids and
            // 4 offers give 7 rows, with the offer cells of rows 4 to 6 left unset.
            int DataCount = (Bid.Count > Offer.Count) ? Bid.Count : Offer.Count;
            if (DataCount < gridEXAdvOrderBook.GridEXObject.RowCount)
                DataCount = gridEXAdvOrderBook.GridEXObject.RowCount;
			
            // stop event newrow and validate di grid orderbook
			gridEXAdvOrderBook.GridEXObject.DataSource = null;
            // With the source detached and every column unbound, rows come only from AddItem and
            // direct cell writes.
            gridEXAdvOrderBook.GridEXObject.BoundMode = BoundMode.Bound;
            for (int i = 0; i < gridEXAdvOrderBook.GridEXObject.RootTable.Columns.Count; i++)
                gridEXAdvOrderBook.GridEXObject.RootTable.Columns[i].BoundMode = ColumnBoundMode.Unbound;

            double BidPrice = 0, BidLot = 0, BidFreq = 0, SellPrice = 0, SellLot = 0, SellFreq = 0;
            double BidLotV = 0, SellLotV = 0;
            // All values reset per row, so a side with no level at this depth stays 0 and is
            // skipped below.
            for (int i = 0; i < DataCount; i++) {
                BidPrice = 0;
                BidLot = 0;
                BidFreq = 0;
                SellPrice = 0;
                SellLot = 0;
                SellFreq = 0;
                BidLotV = 0;
                SellLotV = 0;

                if (Bid.Count > i) {
                    BidLot = doubletryparse(((_dataorder)Bid[i]).Lot);
                    // For board "NG" the lot is Lot times LotSize: Lot "12" with LotSize 100 shows
                    // 1200.
                    if (BoardID == "NG")
                        BidLot = doubletryparse(((_dataorder)Bid[i]).Lot) * LotSize;

                    BidLotV = doubletryparse(((_dataorder)Bid[i]).Volume);
                    BidFreq = doubletryparse(((_dataorder)Bid[i]).Number);
                    BidPrice = doubletryparse(((_dataorder)Bid[i]).Price);
                }

                if (Offer.Count > i) {
                    SellLot = doubletryparse(((_dataorder)Offer[i]).Lot);
                    if (BoardID == "NG")
                        SellLot = doubletryparse(((_dataorder)Offer[i]).Lot) * LotSize;
                    SellLotV = doubletryparse(((_dataorder)Offer[i]).Volume);
                    SellFreq = doubletryparse(((_dataorder)Offer[i]).Number);
                    SellPrice = doubletryparse(((_dataorder)Offer[i]).Price);
                }

                GridEXRow row;

                // Existing rows are reused by index and only missing ones are appended.
                if (gridEXAdvOrderBook.GridEXObject.RowCount < i + 1)
                    row = gridEXAdvOrderBook.GridEXObject.AddItem();
                else
                    row = gridEXAdvOrderBook.GridEXObject.GetRow(i);

                row.BeginEdit();
                // A side is written only when both its lot and price are nonzero; a negative lot
                // still writes BidNumber but leaves BidLot unset.
                if (BidLot != 0 && BidPrice != 0) {
                    row.Cells["BidNumber"].Value = BidFreq;
                    if (BidLot > 0)
                        row.Cells["BidLot"].Value = BidLot;

                    if (BidPrice > 0) {
                        row.Cells["BidPrice"].Value = BidPrice;
                        // BidPriceFix receives the same price as BidPrice.
                        row.Cells["BidPriceFix"].Value = BidPrice;
                    }
                }

                // Offer side follows the bid rules, writing OfferPriceFix, OfferPrice, OfferLot
                // and OfferNumber.
                if (SellLot != 0 && SellPrice != 0) {

                    if (SellPrice > 0) {
                        row.Cells["OfferPriceFix"].Value = SellPrice;
                        row.Cells["OfferPrice"].Value = SellPrice;
                    }

                    if (SellLot > 0)
                        row.Cells["OfferLot"].Value = SellLot;

                    row.Cells["OfferNumber"].Value = SellFreq;
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Null, empty or unparsable text gives 0, since TryParse leaves result at 0 on failure;
        /// parsing uses the current culture, so "1,250" reads as 1250 under en-US.
        /// </summary>
        private double doubletryparse(string data) {
            if (string.IsNullOrEmpty(data))
                return 0;

            double result = 0;
            double.TryParse(data, out result);
            return result;
        }

        /// <summary>
        /// SetRecolor runs first because it walks the rows that ClearItems then removes.
        /// </summary>
        public void ClearData() {
            SetRecolor(0, 0);
            gridEXAdvOrderBook.GridEXObject.BoundMode = BoundMode.Bound;
            gridEXAdvOrderBook.GridEXObject.ClearItems();
        }

        /// <summary>
        /// Passes the grid's mouse-enter on as this control's MouseEnter event.
        /// </summary>
        private void gridEXQuoteNew_MouseEnter(object sender, EventArgs e) {
            OnMouseEnter(e);
        }

        [Category("Data")]
        public string Info {
            get {
                return _Info;
            }
            // Each non-null value is stored and passed to pnlInfo.AddButton; null is ignored.
            set {
                if (value == null)
                    return;
                _Info = value;
                pnlInfo.AddButton(value);
            }
        }

        /// <summary>
        /// Raised after a double-click on a record row, unless the PIN check below fails and
        /// returns early.
        /// </summary>
        public event EventHandler<EventArgs> OnGridExDoubleClick;
        /// <summary>
        /// Columns 0 to 2 map to BidPrice and 3 to 5 to OfferPrice; other columns leave
        /// Program.OrderBookClickPrice unchanged.
        /// </summary>
        private void gridEXAdvOrderBook_DoubleClick(object sender, EventArgs e) {
            GridEXRow gridexrow = gridEXAdvOrderBook.GridEXObject.GetRow();
            if (gridexrow == null)
                return;
            if (gridexrow.RowType != RowType.Record)
                return;

            // With Form600 active, PINState must be 0; otherwise a message is shown, login is
            // opened and no event is raised.
            if (Program.LastActiveForm.GetType() == typeof(TALRANIA.Net.FormChild.Form600)) {
                if (Program.PINState == 0) {
                    // Fast-order mode opens Form070 210 px above the cursor with the stock and
                    // price, then sets OrderBookClickPrice back to "0" if the form was returned.
                    if (Program.isFastOrder)
                    {
                        switch (gridEXAdvOrderBook.GridEX1.Col) {
                            case 0:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                                break;
                            case 1:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                                break;
                            case 2:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                                break;
                            case 3:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                                break;
                            case 4:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                                break;
                            case 5:
                                Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                                break;
                            default:
                                break;
                        }
                        TALRANIA.Net.FormChild.Form070 frm = Program.AppFrmMain.FormCollectionManager.DisplayForm(70, Cursor.Position.X, Cursor.Position.Y - (210), 300, 120) as TALRANIA.Net.FormChild.Form070;
                        if (frm != null) {
                            frm.SetData(lastStockId, Program.OrderBookClickPrice);
                            Program.OrderBookClickPrice = "0";
                        }
                    } else {
                        // Normal mode puts the stock, bid and offer prices on the common
                        // clipboard, then opens form 9 from a bid column or form 10 from an offer
                        // column.
                        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockId, StockCode);
                        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.BuyPrice, gridexrow.Cells["BidPrice"].Text);
                        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.SellPrice, gridexrow.Cells["OfferPrice"].Text);
                        switch (gridEXAdvOrderBook.GridEX1.Col) {
                            case 0:
                                Program.AppFrmMain.PubDisplayForm(9); break;
                            case 1:
                                Program.AppFrmMain.PubDisplayForm(9); break;
                            case 2:
                                Program.AppFrmMain.PubDisplayForm(9); break;
                            case 3:
                                Program.AppFrmMain.PubDisplayForm(10); break;
                            case 4:
                                Program.AppFrmMain.PubDisplayForm(10); break;
                            case 5:
                                Program.AppFrmMain.PubDisplayForm(10); break;
                            default:
                                break;
                        }
                    }
                } else {
                    Program.AppFrmMain.ShowValidasiMessage("Access denied, please login PIN");
                    Program.AppFrmMain.MenuLoginClick();
                    return;
                }
            } else {
                // For any other active form only the clicked price is recorded.
                switch (gridEXAdvOrderBook.GridEX1.Col) {
                    case 0:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                        break;
                    case 1:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                        break;
                    case 2:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                        break;
                    case 3:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                        break;
                    case 4:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                        break;
                    case 5:
                        Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                        break;
                    default:
                        break;
                }
            }
            if (OnGridExDoubleClick != null) {
                OnGridExDoubleClick(this, new EventArgs());
            }
        }
        /// <summary>
        /// Right-click focuses the control and, on a record cell, stores the stock on the clipboard
        /// and the price by the same column mapping; no event is raised.
        /// </summary>
        private void gridEXAdvOrderBook_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                Focus();

                if (gridEXAdvOrderBook.GridEX1.HitTest(e.X, e.Y) == GridArea.Cell) {
                    GridEXRow gridexrow = gridEXAdvOrderBook.GridEX1.GetRow();
                    if (gridexrow == null)
                        return;
                    if (gridexrow.RowType != RowType.Record)
                        return;
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockId, StockCode);
                    switch (gridEXAdvOrderBook.GridEX1.Col) {
                        case 0:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                            break;
                        case 1:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                            break;
                        case 2:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["BidPrice"].Text;
                            break;
                        case 3:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                            break;
                        case 4:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                            break;
                        case 5:
                            Program.OrderBookClickPrice = (string)gridexrow.Cells["OfferPrice"].Text;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Apostrophes are stripped so the code can sit inside the quoted Select filters. The same
        /// stock returns at once, leaving the local tables untouched; on a change, the old stock
        /// (empty the first time) is dropped before the new one is subscribed.
        /// </summary>
        private void GetData(String StockID) {
            if (lastStockId != StockID.Replace("'", "")) {
                Program.IqpInfoComm.DeinterestingOnQuote(lastStockId);
                lastStockId = StockID.Replace("'", "");
                LotSize = Program.DSetTALRANIA.GetLotSize(lastStockId);
                Program.IqpInfoComm.InterestingOnQuote(lastStockId);
                Program.AppFrmMain.send_quote_subscribtion(lastStockId);
            } else
                return;

            // Emptying the local tables makes the next tick find no local row and import fresh
            // data.
            dsMarketInfo.Quote.Clear();
            dsMarketInfo.OrderBook.Clear();
        }

        /// <summary>
        /// With the local quote gone, the next tick's ArrivalSequence check finds no row and
        /// imports the quote again.
        /// </summary>
        public void ClearQuote() {
            dsMarketInfo.Quote.Clear();
        }

        public void DestroyEvents() {
            tmrTransferData.Enabled = false;
            // Removal works with a new delegate because delegates compare equal by target and
            // method.
            tmrTransferData.Tick -= new EventHandler(tmrTransferData_Tick);
            Program.IqpInfoComm.DeinterestingOnQuote(lastStockId);
        }

        /// <summary>
        /// Runs only once a stock is set, refreshing the quote labels before the grid.
        /// </summary>
        private void tmrTransferData_Tick(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(lastStockId))
                return;
            transfer_data_quote();
            transfer_data_orderbook();
        }

        /// <summary>
        /// When the shared dataset has no quote for the stock, the value labels are zeroed and
        /// nothing is imported.
        /// </summary>
        private void transfer_data_quote() {
            S21DSet.QuoteRow quoterow = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
            if (quoterow == null) {
                lblLast.Text = "0";
                lblClose.Text = "0";
                lblLow.Text = "0";
                lblValue.Text = "0";
                lblHigh.Text = "0";
                lblVolume.Text = "0";
                lblChange.Text = "0 (0.00 %)";
                lblAverage.Text = "0";
                lblFreq.Text = "0";
                lblNotasi.Text = "-";
                lblIEP.Text = "0";
                lblIEV.Text = "0";
                return;
            }

            S21DSet.QuoteRow caloquoterow = dsMarketInfo.Quote.FindByCode(lastStockId);
            if (caloquoterow != null) {
                // An unchanged ArrivalSequence skips the redraw; otherwise the table is cleared so
                // it holds one row after ImportRow.
                if (quoterow.ArrivalSequence == caloquoterow.ArrivalSequence)
                    return;
                else
                    dsMarketInfo.Quote.Clear();
            }

            dsMarketInfo.Quote.ImportRow(quoterow);
            double LASTTRADEDPRICE = quoterow.LastTradedPrice;
            double PREVIOUSCLOSINGPRICE = quoterow.ClosePrice;
            double LOWTRADEPRICE = quoterow.LowTradePrice;
            double TRADABLEVALUE = quoterow.TradableValue;
            double OPENPRICE = quoterow.OpenPrice;
            double HIGHTRADEDPRICE = quoterow.HighTradedPrice;
            double VOLUME = quoterow.TradableVolume;
            double CHANGE = quoterow.PriceChange;
            double PERCENTCHANGE = quoterow.PercentageChange;
            double AVGPRICE = quoterow.AveragePrice;
            
            double FREQ = quoterow.TotalFrequency;

            // Prices use N0, the average uses N2, and value and volume go through
            // Program.FormatNumber, with their full N0 figures in the tooltips.
            lblLast.Text = LASTTRADEDPRICE.ToString("N0");
            lblClose.Text = PREVIOUSCLOSINGPRICE.ToString("N0");
            lblLow.Text = LOWTRADEPRICE.ToString("N0");
            lblValue.Text = Program.FormatNumber(TRADABLEVALUE);
            lblOpen.Text = OPENPRICE.ToString("N0");
            lblHigh.Text = HIGHTRADEDPRICE.ToString("N0");
            lblVolume.Text = Program.FormatNumber(VOLUME);
            lblChange.Text = CHANGE.ToString("N0") + " (" + PERCENTCHANGE.ToString("N2") + " %)";
            lblAverage.Text = AVGPRICE.ToString("N2");

            lblFreq.Text = FREQ.ToString("N0");

            // Colours compare against the previous close and the change against 0; close against
            // itself always gets PriceEqual. Last 1050 with close 1000 gets PriceUp.
            setColorLabel(lblLast, PREVIOUSCLOSINGPRICE, LASTTRADEDPRICE);
            setColorLabel(lblClose, PREVIOUSCLOSINGPRICE, PREVIOUSCLOSINGPRICE);
            setColorLabel(lblLow, PREVIOUSCLOSINGPRICE, LOWTRADEPRICE);
            setColorLabel(lblOpen, PREVIOUSCLOSINGPRICE, OPENPRICE);
            setColorLabel(lblHigh, PREVIOUSCLOSINGPRICE, HIGHTRADEDPRICE);
            setColorLabel(lblChange, 0, CHANGE);
            setColorLabel(lblAverage, PREVIOUSCLOSINGPRICE, AVGPRICE);

            toolTip1.SetToolTip(lblLast, lblLast.Text);
            toolTip1.SetToolTip(lblClose, lblClose.Text);
            toolTip1.SetToolTip(lblLow, lblLow.Text);
            toolTip1.SetToolTip(lblValue, TRADABLEVALUE.ToString("N0"));
            toolTip1.SetToolTip(lblOpen, lblOpen.Text);
            toolTip1.SetToolTip(lblHigh, lblHigh.Text);
            toolTip1.SetToolTip(lblVolume, VOLUME.ToString("N0"));
            toolTip1.SetToolTip(lblChange, lblChange.Text);
            toolTip1.SetToolTip(lblAverage, lblAverage.Text);
            toolTip1.SetToolTip(lblFreq, lblFreq.Text);
            toolTip1.SetToolTip(lblLast_T, "Last");
            toolTip1.SetToolTip(lblClose_T, "Close");
            toolTip1.SetToolTip(lblLow_T, "Low");
            toolTip1.SetToolTip(lblValue_T, "Value");
            toolTip1.SetToolTip(lblOpen_T, "Open");
            toolTip1.SetToolTip(lblHigh_T, "High");
            toolTip1.SetToolTip(lblVolume_T, "Volume");
            toolTip1.SetToolTip(lblChange_T, "Change");
            toolTip1.SetToolTip(lblAverage_T, "Average");
            toolTip1.SetToolTip(lblFreq_T, "Freq");


            double vIEP = 0, vIEV = 0;
            // TOPTOV is split on '-', with the first part shown as IEP and the second as IEV:
            // "1200-35000" gives 1200 and 35000. With fewer than two parts both stay 0.
            if (!String.IsNullOrEmpty(quoterow.TOPTOV)) {
                var ret = quoterow.TOPTOV.Split('-');
                if (ret.Length > 1) {
                    vIEP = doubletryparse(ret[0]);
                    vIEV = doubletryparse(ret[1]);
                }
            }

            lblIEP.Text = vIEP.ToString("N0");
            lblIEV.Text = Program.FormatNumber(vIEV);

            toolTip1.SetToolTip(lblIEV, vIEV.ToString("N0"));

            // An empty Remark leaves the previous lblNotasi text and tooltip in place.
            if (quoterow.Remark.Length > 0) {
                lblNotasi.Text = Remarks2.GetNotasiKhusus(quoterow.Remark);
                toolTip1.SetToolTip(lblNotasi, Remarks2.GetNotasiKhususRemark(lblNotasi.Text, true));
            }
        }

        /// <summary>
        /// Strict comparisons, so equal values get PriceEqual.
        /// </summary>
        private void setColorLabel(Label lblCtl, double baseValue, double value) {
            if (value > baseValue) lblCtl.ForeColor = Program.SelectedThemesColor.PriceUp;
            else if (value < baseValue) lblCtl.ForeColor = Program.SelectedThemesColor.PriceDown;
            else lblCtl.ForeColor = Program.SelectedThemesColor.PriceEqual;
        }


        /// <summary>
        /// No shared rows for the stock empties the local table and redraws an empty grid.
        /// Otherwise the first rows' ArrivalSequence values are compared, and only a change
        /// replaces all local rows and redraws.
        /// </summary>
        private void transfer_data_orderbook() {
            DataRow[] dr = Program.DSetTALRANIA.OrderBook.Select("StockCode='" + lastStockId + "'");
            if (dr == null || dr.Length == 0) {
                dsMarketInfo.OrderBook.Clear();
                DisplayData();
                return;
            }

            DataRow[] calordm = dsMarketInfo.OrderBook.Select("StockCode='" + lastStockId + "'");
            if (calordm != null && calordm.Length != 0) {
                if ((int)dr[0]["ArrivalSequence"] == (int)calordm[0]["ArrivalSequence"]) {
                    return;
                }
            }
            dsMarketInfo.OrderBook.Clear();
            for (int i = 0; i < dr.Length; i++) {
                dsMarketInfo.OrderBook.ImportRow(dr[i]);
            }
            
            // SetRecolor must follow DisplayData, whose ClearData sets PivotPrice back to 0.
            DisplayData();
            S21DSet.QuoteRow quoterow = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
            if (quoterow != null)
                SetRecolor(quoterow.ClosePrice, quoterow.LastTradedPrice);
        }

        /// <summary>
        /// Skipped until a layout file has loaded, so resizing works on a configured grid.
        /// </summary>
        private void OrderBook_Resize(object sender, EventArgs e) {
            if(!resize)
                return;

            ColoringGridEx.ResizeOrderBook(gridEXAdvOrderBook);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added as grid, quote table, header; docking puts the header at the top, the
        /// quote table below it and the grid in the rest, matching locations 0, 25 and 105.
        /// </summary>
        private void InitializeComponent() {
            gridEXAdvOrderBook = new GridEXAdv();
            tblQoute = new TableLayoutPanel();
            lblValue = new Label();
            lblValue_T = new Label();
            lblLow = new Label();
            lblLow_T = new Label();
            lblClose = new Label();
            lblClose_T = new Label();
            lblChange = new Label();
            lblAverage = new Label();
            lblFreq = new Label();
            lblFreq_T = new Label();
            lblAverage_T = new Label();
            lblChange_T = new Label();
            lblVolume = new Label();
            lblHigh = new Label();
            lblOpen = new Label();
            lblVolume_T = new Label();
            lblHigh_T = new Label();
            lblOpen_T = new Label();
            lblLast_T = new Label();
            lblLast = new Label();
            TblHeader = new TableLayoutPanel();
            lblNotasi = new Label();
            lblIEV = new Label();
            lblIEVTitle = new Label();
            lblIEP = new Label();
            lblIEPTitle = new Label();
            pnlInfo = new QouteInfo();
            ((ISupportInitialize)(gridEXAdvOrderBook)).BeginInit();
            tblQoute.SuspendLayout();
            TblHeader.SuspendLayout();
            SuspendLayout();
            // 
            // gridEXAdvOrderBook
            // 
            gridEXAdvOrderBook.AppFontFamily = null;
            gridEXAdvOrderBook.DataSource = null;
            gridEXAdvOrderBook.Dock = DockStyle.Fill;
            gridEXAdvOrderBook.Location = new Point(0, 105);
            gridEXAdvOrderBook.Margin = new Padding(0);
            gridEXAdvOrderBook.Name = "gridEXAdvOrderBook";
            gridEXAdvOrderBook.RepositoryManager = null;
            gridEXAdvOrderBook.Size = new Size(340, 249);
            gridEXAdvOrderBook.TabIndex = 4;
            gridEXAdvOrderBook.DoubleClick += new EventHandler(gridEXAdvOrderBook_DoubleClick);
            gridEXAdvOrderBook.MouseDown += new MouseEventHandler(gridEXAdvOrderBook_MouseDown);
            // 
            // tblQoute
            // 
            tblQoute.BackColor = Color.FromArgb(23, 24, 29);
            tblQoute.ColumnCount = 6;
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29F));
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29F));
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tblQoute.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42F));
            tblQoute.Controls.Add(lblValue, 1, 2);
            tblQoute.Controls.Add(lblValue_T, 0, 2);
            tblQoute.Controls.Add(lblIEV, 5, 3);
            tblQoute.Controls.Add(lblLow, 1, 1);
            tblQoute.Controls.Add(lblLow_T, 0, 1);
            tblQoute.Controls.Add(lblClose, 1, 0);
            tblQoute.Controls.Add(lblIEVTitle, 4, 3);
            tblQoute.Controls.Add(lblClose_T, 0, 0);
            tblQoute.Controls.Add(lblChange, 5, 0);
            tblQoute.Controls.Add(lblAverage, 5, 1);
            tblQoute.Controls.Add(lblFreq, 5, 2);
            tblQoute.Controls.Add(lblFreq_T, 4, 2);
            tblQoute.Controls.Add(lblAverage_T, 4, 1);
            tblQoute.Controls.Add(lblChange_T, 4, 0);
            tblQoute.Controls.Add(lblVolume, 3, 2);
            tblQoute.Controls.Add(lblHigh, 3, 1);
            tblQoute.Controls.Add(lblOpen, 3, 0);
            tblQoute.Controls.Add(lblVolume_T, 2, 2);
            tblQoute.Controls.Add(lblHigh_T, 2, 1);
            tblQoute.Controls.Add(lblOpen_T, 2, 0);
            tblQoute.Controls.Add(lblIEP, 3, 3);
            tblQoute.Controls.Add(lblIEPTitle, 2, 3);
            tblQoute.Controls.Add(lblNotasi, 0, 3);
            tblQoute.Dock = DockStyle.Top;
            tblQoute.ForeColor = SystemColors.Window;
            tblQoute.Location = new Point(0, 25);
            tblQoute.Name = "tblQoute";
            tblQoute.RowCount = 4;
            tblQoute.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tblQoute.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tblQoute.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tblQoute.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblQoute.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblQoute.Size = new Size(340, 80);
            tblQoute.TabIndex = 8;
            // 
            // lblValue
            // 
            lblValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblValue.Location = new Point(33, 36);
            lblValue.Name = "lblValue";
            lblValue.Size = new Size(66, 18);
            lblValue.TabIndex = 27;
            lblValue.Text = "0";
            lblValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblValue_T
            // 
            lblValue_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblValue_T.Location = new Point(3, 36);
            lblValue_T.Name = "lblValue_T";
            lblValue_T.Size = new Size(24, 18);
            lblValue_T.TabIndex = 26;
            lblValue_T.Text = "Val";
            lblValue_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLow
            // 
            lblLow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblLow.Location = new Point(33, 18);
            lblLow.Name = "lblLow";
            lblLow.Size = new Size(66, 18);
            lblLow.TabIndex = 21;
            lblLow.Text = "0";
            lblLow.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLow_T
            // 
            lblLow_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblLow_T.Location = new Point(3, 18);
            lblLow_T.Name = "lblLow_T";
            lblLow_T.Size = new Size(24, 18);
            lblLow_T.TabIndex = 20;
            lblLow_T.Text = "Lo";
            lblLow_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblClose
            // 
            lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblClose.Location = new Point(33, 0);
            lblClose.Name = "lblClose";
            lblClose.Size = new Size(66, 18);
            lblClose.TabIndex = 15;
            lblClose.Text = "0";
            lblClose.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblClose_T
            // 
            lblClose_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblClose_T.Location = new Point(3, 0);
            lblClose_T.Name = "lblClose_T";
            lblClose_T.Size = new Size(24, 18);
            lblClose_T.TabIndex = 14;
            lblClose_T.Text = "Cl";
            lblClose_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChange
            // 
            lblChange.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblChange.Location = new Point(237, 0);
            lblChange.Name = "lblChange";
            lblChange.Size = new Size(100, 18);
            lblChange.TabIndex = 19;
            lblChange.Text = "0";
            lblChange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAverage
            // 
            lblAverage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblAverage.Location = new Point(237, 18);
            lblAverage.Name = "lblAverage";
            lblAverage.Size = new Size(100, 18);
            lblAverage.TabIndex = 25;
            lblAverage.Text = "0";
            lblAverage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFreq
            // 
            lblFreq.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblFreq.Location = new Point(237, 36);
            lblFreq.Name = "lblFreq";
            lblFreq.Size = new Size(100, 18);
            lblFreq.TabIndex = 31;
            lblFreq.Text = "0";
            lblFreq.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFreq_T
            // 
            lblFreq_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblFreq_T.Location = new Point(204, 36);
            lblFreq_T.Margin = new Padding(0);
            lblFreq_T.Name = "lblFreq_T";
            lblFreq_T.Size = new Size(30, 18);
            lblFreq_T.TabIndex = 30;
            lblFreq_T.Text = "Freq";
            lblFreq_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAverage_T
            // 
            lblAverage_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblAverage_T.Location = new Point(204, 18);
            lblAverage_T.Margin = new Padding(0);
            lblAverage_T.Name = "lblAverage_T";
            lblAverage_T.Size = new Size(30, 18);
            lblAverage_T.TabIndex = 24;
            lblAverage_T.Text = "Avg";
            lblAverage_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChange_T
            // 
            lblChange_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblChange_T.Location = new Point(204, 0);
            lblChange_T.Margin = new Padding(0);
            lblChange_T.Name = "lblChange_T";
            lblChange_T.Size = new Size(30, 18);
            lblChange_T.TabIndex = 18;
            lblChange_T.Text = "Chg";
            lblChange_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVolume
            // 
            lblVolume.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblVolume.Location = new Point(135, 36);
            lblVolume.Name = "lblVolume";
            lblVolume.Size = new Size(66, 18);
            lblVolume.TabIndex = 29;
            lblVolume.Text = "0";
            lblVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHigh
            // 
            lblHigh.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblHigh.Location = new Point(135, 18);
            lblHigh.Name = "lblHigh";
            lblHigh.Size = new Size(66, 18);
            lblHigh.TabIndex = 23;
            lblHigh.Text = "0";
            lblHigh.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOpen
            // 
            lblOpen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOpen.Location = new Point(135, 0);
            lblOpen.Name = "lblOpen";
            lblOpen.Size = new Size(66, 18);
            lblOpen.TabIndex = 17;
            lblOpen.Text = "0";
            lblOpen.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVolume_T
            // 
            lblVolume_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblVolume_T.Location = new Point(102, 36);
            lblVolume_T.Margin = new Padding(0);
            lblVolume_T.Name = "lblVolume_T";
            lblVolume_T.Size = new Size(30, 18);
            lblVolume_T.TabIndex = 28;
            lblVolume_T.Text = "Vol";
            lblVolume_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHigh_T
            // 
            lblHigh_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblHigh_T.Location = new Point(102, 18);
            lblHigh_T.Margin = new Padding(0);
            lblHigh_T.Name = "lblHigh_T";
            lblHigh_T.Size = new Size(30, 18);
            lblHigh_T.TabIndex = 22;
            lblHigh_T.Text = "Hi";
            lblHigh_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOpen_T
            // 
            lblOpen_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblOpen_T.Location = new Point(102, 0);
            lblOpen_T.Margin = new Padding(0);
            lblOpen_T.Name = "lblOpen_T";
            lblOpen_T.Size = new Size(30, 18);
            lblOpen_T.TabIndex = 16;
            lblOpen_T.Text = "Op";
            lblOpen_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLast_T
            // 
            lblLast_T.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblLast_T.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLast_T.Location = new Point(3, 0);
            lblLast_T.Name = "lblLast_T";
            lblLast_T.Size = new Size(34, 25);
            lblLast_T.TabIndex = 8;
            lblLast_T.Text = "Last";
            lblLast_T.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLast
            // 
            lblLast.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLast.Location = new Point(43, 0);
            lblLast.Name = "lblLast";
            lblLast.Size = new Size(64, 25);
            lblLast.TabIndex = 9;
            lblLast.Text = "0";
            lblLast.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TblHeader
            // 
            TblHeader.BackColor = Color.FromArgb(23, 24, 29);
            TblHeader.ColumnCount = 3;
            TblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            TblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            TblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TblHeader.Controls.Add(lblLast, 1, 0);
            TblHeader.Controls.Add(lblLast_T, 0, 0);
            TblHeader.Controls.Add(pnlInfo, 2, 0);
            TblHeader.Dock = DockStyle.Top;
            TblHeader.ForeColor = SystemColors.Window;
            TblHeader.Location = new Point(0, 0);
            TblHeader.Margin = new Padding(0);
            TblHeader.Name = "TblHeader";
            TblHeader.RowCount = 1;
            TblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TblHeader.Size = new Size(340, 25);
            TblHeader.TabIndex = 33;
            // 
            // lblNotasi
            // 
            lblNotasi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tblQoute.SetColumnSpan(lblNotasi, 2);
            lblNotasi.Location = new Point(3, 54);
            lblNotasi.Name = "lblNotasi";
            lblNotasi.Size = new Size(96, 26);
            lblNotasi.TabIndex = 14;
            lblNotasi.Text = "-";
            lblNotasi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIEV
            // 
            lblIEV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblIEV.Location = new Point(237, 54);
            lblIEV.Name = "lblIEV";
            lblIEV.Size = new Size(100, 26);
            lblIEV.TabIndex = 11;
            lblIEV.Text = "0";
            lblIEV.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblIEVTitle
            // 
            lblIEVTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblIEVTitle.Location = new Point(207, 54);
            lblIEVTitle.Name = "lblIEVTitle";
            lblIEVTitle.Size = new Size(24, 26);
            lblIEVTitle.TabIndex = 15;
            lblIEVTitle.Text = "IEV";
            lblIEVTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblIEP
            // 
            lblIEP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblIEP.Location = new Point(135, 54);
            lblIEP.Name = "lblIEP";
            lblIEP.Size = new Size(66, 26);
            lblIEP.TabIndex = 12;
            lblIEP.Text = "0";
            lblIEP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblIEPTitle
            // 
            lblIEPTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblIEPTitle.Location = new Point(105, 54);
            lblIEPTitle.Name = "lblIEPTitle";
            lblIEPTitle.Size = new Size(24, 26);
            lblIEPTitle.TabIndex = 13;
            lblIEPTitle.Text = "IEP";
            lblIEPTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlInfo
            // 
            pnlInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlInfo.ButtonForeColor = SystemColors.Window;
            pnlInfo.Location = new Point(110, 0);
            pnlInfo.Margin = new Padding(0);
            pnlInfo.Name = "pnlInfo";
            pnlInfo.Size = new Size(230, 25);
            pnlInfo.TabIndex = 10;
            // 
            // OrderBook
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.InactiveBorder;
            Controls.Add(gridEXAdvOrderBook);
            Controls.Add(tblQoute);
            Controls.Add(TblHeader);
            Name = "OrderBook";
            Size = new Size(340, 354);
            Load += new EventHandler(OrderBook_Load);
            Resize += new EventHandler(OrderBook_Resize);
            ((ISupportInitialize)(gridEXAdvOrderBook)).EndInit();
            tblQoute.ResumeLayout(false);
            TblHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
