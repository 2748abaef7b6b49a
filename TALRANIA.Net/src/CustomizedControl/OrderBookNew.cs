/*
 * Shows a five-level order book for one stock code in a GridEXAdv grid, and turns drags between
 * its price cells into order-form requests. DisplayData reads rows from the bound BindingSource,
 * which may be a DataView or a DataViewManager, and keeps the rows that match StockCode. It splits
 * them into sell and buy lists, then writes up to five offers in reverse order followed by up to
 * five bids into grid rows, adding totals taken from Program.DSetTALRANIA.Order.
 * OrderBookDataSource and StockCode must be set before DisplayData runs. Dragging from a Bid or
 * Offer cell stores the price in Program statics, which the drop handler compares with the price
 * of the target row.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net.CustomizedControl {
    /// <summary>
    /// OrderBook customer control
    /// </summary>
    public class OrderBookNew : System.Windows.Forms.UserControl {
        /// <summary>
        /// Holds one order book row as raw strings, the first 50 taken from a pool of reusable instances. The
        /// pool and cursor are static, so every OrderBookNew instance shares them.
        /// </summary>
        private class _dataorder {
            public string Lot;
            public string Volume;
            public string Price;
            public string Number;
            public string BuySell;
            /// <summary>
            /// The pool is created on the first GetNext call and shared, so after Reset the
            /// instances handed out by the previous DisplayData are overwritten by the next one.
            /// </summary>
            private static _dataorder[] reps;
            private static int current;
            /// <summary>
            /// Rewinds the cursor so the next GetNext returns reps[0] again; DisplayData clears the
            /// lists holding the old instances before calling this.
            /// </summary>
            public static void Reset() {
                current = 0;
            }
            public static _dataorder GetNext() {
                if (reps == null) {
                    reps = new _dataorder[50];
                    for (int i = 0; i < reps.Length; i++) {
                        reps[i] = new _dataorder();
                    }
                }
                // After 50 rows a fresh instance is returned instead of reusing a slot.
                if (current >= 50) {
                    return new _dataorder();
                }
                // Post-increment returns the current slot and then advances; for example, with
                // current at 49 this returns reps[49] and current becomes 50.
                return reps[current++];
            }
        }

        private BindingSource _bsource;
        private string _stockcode;
        /// <summary>
        /// Holds the path last accepted by OrderBookLayout, which SaveLayout writes back to; it
        /// stays null until an existing layout file has been set.
        /// </summary>
        private string orderBookLayout;
        /// <summary>
        /// Holds the text written into each row's PivotPrice cell; ClearData sets it to "0".
        /// </summary>
        private string pivotStr;

        /// <summary>
        /// Bid and Offer hold matching buy and sell rows in data-view order, while Order holds the
        /// at most ten rows that are displayed.
        /// </summary>
        private ArrayList Bid = new ArrayList();
        private ArrayList Offer = new ArrayList();
        private ArrayList Order = new ArrayList();


        private System.ComponentModel.IContainer components;
        private TALRANIA.LayoutTools.GridEXAdv gridEXAdvOrderBook;
 
        public OrderBookNew() {
            InitializeComponent();
        }

        [Category("Layouts"), Description("Filename of GXL file used to define OrderBook Grid layout.")]
        public string OrderBookLayout {
            // The property has no getter, so it is write-only; a path that does not exist is
            // ignored and leaves both the layout and the stored path unchanged.
            set {
                if (System.IO.File.Exists(value)) {
                    using (System.IO.FileStream fs = new FileStream(value, FileMode.Open)) {
                        this.gridEXAdvOrderBook.GridEXObject.LoadLayoutFile(fs);
                        // store the file name used only for serialization
                        this.orderBookLayout = value;
                    }
                }
            }
        }

        private void OrderBookNew_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Gets and sets the BindingSource from which this grid is to draw its data.
        /// </summary>
        /// <remarks>
        /// This property allows us to bind the GridEX control to a data object dinamically.
        /// </remarks>
        [Category("Data"), DefaultValue("")]
        [AttributeProvider(typeof(System.ComponentModel.IListSource))]
        public BindingSource OrderBookDataSource {
            get {
                return _bsource;
            }
            set {
                // The exact type test rejects subclasses of BindingSource as well as null, and in
                // either case the previous source is kept.
                if (value == null) return;
                if (value.GetType() != typeof(BindingSource)) return;
                _bsource = value;            
            }
        }

        [Category("Data")]
        public	string StockCode {
            get{
                return _stockcode;
            }
            set{
                _stockcode = value;
            }
        }

        public void SetRecolor(string pivot) {
            pivotStr = pivot;
        }

        /// <summary>
        /// Save layout file.
        /// </summary>
        public void SaveLayout() {
            // Any exception, including the one raised when no layout path was ever set, is
            // swallowed, so nothing is saved and no error is reported.
            try {
                using (System.IO.FileStream fs = new FileStream(orderBookLayout, FileMode.Create)) {
                    this.gridEXAdvOrderBook.GridEXObject.SaveLayoutFile(fs);
                }
            }
            catch {
            }
        }
		
        /// <summary>
        /// Display order bookdata
        /// </summary>
        public void DisplayData() {
            DataTable dt;
            DataView dv;
            ClearData();

            this.Bid.Clear();
            Offer.Clear();
            Order.Clear();

            // Requires OrderBookDataSource to be set. A DataViewManager source gets a new view
            // over the first table of its DataSet, a DataView is used directly, and any other list
            // leaves the grid cleared and returns.
            if (_bsource.List.GetType() == typeof(DataViewManager)) {
                DataViewManager dvm = (DataViewManager)_bsource.List;
                dt = dvm.DataSet.Tables[0];
                dv = dvm.CreateDataView(dt);
            }
            else if (_bsource.List.GetType() == typeof(DataView)) {
                dv = (DataView)_bsource.List;
                dt = dv.Table;
            }
            else {
                return;
            }

            _dataorder.Reset();
            for (int I = 0; I < dv.Count; I++) { // it is to promise the number of order is less than 50.
                // Every column is cast to string, so these must be string columns; a DBNull value
                // throws InvalidCastException.
                if ((string)dv[I]["StockCode"] != _stockcode) continue;
                _dataorder tmp = _dataorder.GetNext();
                tmp.Price = (string)dv[I]["Price"];
                tmp.Lot = (string)dv[I]["Lot"];
                tmp.Number = (string)dv[I]["Number"];
                tmp.Volume = (string)dv[I]["Volume"];
                tmp.BuySell = (string)dv[I]["BuySell"];

                // A row whose BuySell is neither "S" nor "B" is filled but added to neither list.
                if ((string)dv[I]["BuySell"] == "S")
                {
                    Offer.Add(tmp);
                }
                else if ((string)dv[I]["BuySell"] == "B")
                {
                    Bid.Add(tmp);
                }
            }

            // Takes at most five offers and adds them in reverse. With 7 offers, iCount becomes 5
            // and Order receives Offer[4] down to Offer[0], so the first offer in the view sits
            // next to the bids. An empty list gives -1, which skips the loop.
            int iCount = Offer.Count;
            if (iCount > 5)
            {
                iCount = 5;
            }
            if (iCount == 0)
            {
                iCount = -1;
            }
            for (int I = iCount; I > 0; I--)
            {
                Order.Add(Offer[I - 1]);
            }

            iCount = Bid.Count;
            if (iCount > 5)
            {
                iCount = 5;
            }
            // Bids follow in data-view order, at most five of them.
            for (int I = 0; I < iCount; I++)
            {
                Order.Add(Bid[I]);
            }
        
            // The grid is detached from any data source before its rows are filled one by one
            // below.
            gridEXAdvOrderBook.GridEXObject.DataSource = null;
            gridEXAdvOrderBook.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Bound;
            double dPrice, dLot;
            string sType;
            for (int I = 0; I < Order.Count; I++)
            {
                dPrice = 0;
                dLot = 0;
                sType = "";
                // doubletryparse turns null, empty or unparsable text into 0.
                double dVolume = doubletryparse(((_dataorder)Order[I]).Volume);
                double dNumber = doubletryparse(((_dataorder)Order[I]).Number);
                dLot = doubletryparse(((_dataorder)Order[I]).Lot);
                dPrice = doubletryparse(((_dataorder)Order[I]).Price);
                sType = ((_dataorder)Order[I]).BuySell;

                //Order multi-price
                double dTotalOrderBidLot = 0;
                double dTotalOrderOfferLot = 0;
                double dTotalBidNumber = 0;
                double dTotalOfferNumber = 0;
                // Doubling single quotes lets the code sit inside the quoted Select filter; a null
                // code produces StockID = ''.
                string stockFilter = _stockcode == null ? null : _stockcode.Replace("'", "''");
                // Looks up this stock's stored orders at exactly this row's price in the
                // application-wide Order table.
                TALRANIA.Net.Data.S21DSet.OrderRow[] orders = (TALRANIA.Net.Data.S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("StockID = '" + stockFilter + "' and OrderPrice ='" + dPrice.ToString() + "'");
                if (orders != null && orders.Length > 0)
                {
                    foreach (TALRANIA.Net.Data.S21DSet.OrderRow dr in orders)
                    {
                        // An OrderStatus that is a substring of "WMRA" excludes the order from the
                        // totals. This covers any single one of W, M, R or A, and also substrings
                        // such as "WM" and the empty string.
                        if ("WMRA".Contains(dr.OrderStatus)) continue;

                        if (dr.BuySell == "B")
                        {
                            dTotalOrderBidLot += dr.OrderLot;
                            dTotalBidNumber++;
                        }
                        else if (dr.BuySell == "S")
                        {
                            dTotalOrderOfferLot += dr.OrderLot;
                            dTotalOfferNumber++;
                        }
                    }
                }
                GridEXRow dataRow;
                // An existing grid row is reused by position, and a row is appended only when the
                // grid has fewer than I + 1 rows; after ClearItems this means each row is normally
                // appended.
                if (gridEXAdvOrderBook.GridEXObject.RowCount < I + 1)
                {
                    dataRow = gridEXAdvOrderBook.GridEXObject.AddItem();
                }
                else
                {
                    dataRow = gridEXAdvOrderBook.GridEXObject.GetRow(I);
                }
                dataRow.BeginEdit();
                // Only the lot cell for this row's side is written, and the other side's lot cell
                // is left as it was.
                if (sType == "S")
                {
                    dataRow.Cells["OfferLot"].Value = dLot;
                }
                else if (sType == "B")
                {
                    dataRow.Cells["BidLot"].Value = dLot;
                }

                if (dTotalOrderOfferLot > 0 && dTotalOfferNumber > 0)
                {
                    // Shows total lot followed by order count; for example, two sell orders with
                    // lots 300 and 200 give "500(2)".
                    dataRow.Cells["OfferNumber"].Value = dTotalOrderOfferLot.ToString() + "(" + dTotalOfferNumber.ToString() + ")";
                }
                if (dTotalOrderBidLot > 0 && dTotalBidNumber > 0)
                {
                    dataRow.Cells["BidNumber"].Value = dTotalOrderBidLot.ToString() + "(" + dTotalBidNumber.ToString() + ")";
                }
                // A zero price is shown as empty; otherwise N0 gives group separators and no
                // decimals, so 12500 becomes "12,500" under en-US.
                dataRow.Cells["Price"].Value = dPrice == 0 ? "" : dPrice.ToString("N0");
                dataRow.Cells["PivotPrice"].Value = pivotStr;
                dataRow.EndEdit();
            }
        }

        private double doubletryparse(string data)
        {
            if (string.IsNullOrEmpty(data)) return 0;

            double d = 0;
            // A parse failure leaves d at 0, and parsing uses the current culture.
            double.TryParse(data, out d);
            return d;
        }

        public void ClearData() {
            SetRecolor("0");
            gridEXAdvOrderBook.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Bound;
            gridEXAdvOrderBook.GridEXObject.ClearItems();
        }

        //	Check is Bid price
        private bool CheckBid(double thePrice) {
            int iCount = Bid.Count;
            iCount = iCount > 5 ? 5 : iCount;
            for (int I = 0; I < iCount; I++)
            {
                double dPrice = 0;
                double.TryParse(((_dataorder)Bid[I]).Price, out dPrice);
                if (thePrice == dPrice)
                {
                    return true;
                }
            }
            return false;
        }

        //	Check is Offer price
        private bool CheckOffer(double thePrice) {
            int iCount = Offer.Count;
            iCount = iCount > 5 ? 5 : iCount;
            for (int I = iCount - 1; I >= 0; I--)
            {
                double dPrice = 0;
                double.TryParse(((_dataorder)Offer[I]).Price, out dPrice);
                if (thePrice == dPrice)
                {
                    return true;
                }
            }
            return false;
        }

        // Drag, Drop from OrderBook
        private void gridEXAdvOrderBook_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

            // A drag can start only from a left press while a row is selected.
            if (e.Button != MouseButtons.Left) return;
            if (gridEXAdvOrderBook.GridEXObject.SelectedItems.Count == 0) return;

            GridEXRow dataRow;
            dataRow = gridEXAdvOrderBook.GridEXObject.GetRow();
            if (dataRow == null) return;

            // Check Drag From Buy or Offer Price
            Janus.Windows.GridEX.GridEXColumn Col = new Janus.Windows.GridEX.GridEXColumn();
            if (gridEXAdvOrderBook.GridEX1.HitTest(e.X, e.Y) == GridArea.Cell)
            {
                Col = gridEXAdvOrderBook.GridEX1.ColumnFromPoint(e.X, e.Y);
            }

            if (Col.Caption != "Bid" && Col.Caption != "Offer") { return; }

            Program.ColPos = Col.Caption;

            // dragPrice is reset before each attempt, so an attempt that stops early leaves it at
            // 0.
            Program.dragPrice = 0;

            if (dataRow == null) { return; }


            // Only record rows are read for a price; any other row type leaves dragPrice at 0, so
            // no drag starts.
            if (dataRow.RowType == RowType.Record)
            {
                Program.dragPrice = Program.AppFrmMain.doubletryparse(dataRow.Cells["Price"].Value.ToString());
            }

            if (Program.dragPrice > 0)
            {
            // The drag data is the price as a double.
            gridEXAdvOrderBook.DoDragDrop(Program.dragPrice, DragDropEffects.Move | DragDropEffects.Copy);
            }
}

        private void gridEXAdvOrderBook_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            // Any drag entering the grid is accepted as a copy, whatever data it carries.
            e.Effect = DragDropEffects.Copy;
        }

        private void gridEXAdvOrderBook_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            // Place Order from Order Book
            if (gridEXAdvOrderBook.GridEX1.ColumnFromPoint().Caption == "W")
            {
                Program.dragStockID = _stockcode;
                Program.AppFrmMain.PubDisplayForm((int)FormID.FORMMYMULTIORDER);
                return;
            }

            Janus.Windows.GridEX.GridEXRow dataRow = null;
            int iRow = 0;
            
            // DragEventArgs coordinates are in screen space, so they are converted to the grid's
            // client space before hit testing.
            System.Drawing.Point clientPoint = gridEXAdvOrderBook.PointToClient(new System.Drawing.Point(e.X, e.Y));

            // A drop outside a cell leaves iRow at 0, so the first grid row is used.
            if (gridEXAdvOrderBook.GridEX1.HitTest(clientPoint.X, clientPoint.Y) == Janus.Windows.GridEX.GridArea.Cell)
            {
                iRow = gridEXAdvOrderBook.GridEX1.RowPositionFromPoint(clientPoint.X, clientPoint.Y);
            }

            dataRow = gridEXAdvOrderBook.GridEXObject.GetRow(iRow);
            if (dataRow == null) { return; }

            if (dataRow.RowType == RowType.Record)
            {
                Program.dropPrice = Program.AppFrmMain.doubletryparse(dataRow.Cells["Price"].Value.ToString());
            }

            // The manage-order form opens only for a positive drop price that differs from the
            // drag price, so a drop on the same price does nothing.
            if (Program.dropPrice > 0 && Program.dragPrice != Program.dropPrice)
            {
                Program.dragStockID = _stockcode;
                Program.AppFrmMain.PubDisplayForm((int)FormID.FORMMANAGEORDER);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent() {
            this.gridEXAdvOrderBook = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdvOrderBook)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEXAdvOrderBook
            // 
            this.gridEXAdvOrderBook.AllowDrop = true;
            this.gridEXAdvOrderBook.DataSource = null;
            this.gridEXAdvOrderBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAdvOrderBook.Location = new System.Drawing.Point(0, 0);
            this.gridEXAdvOrderBook.Name = "gridEXAdvOrderBook";
            this.gridEXAdvOrderBook.RepositoryManager = null;
            this.gridEXAdvOrderBook.Size = new System.Drawing.Size(150, 150);
            this.gridEXAdvOrderBook.TabIndex = 0;
            this.gridEXAdvOrderBook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEXAdvOrderBook_MouseDown);
            this.gridEXAdvOrderBook.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridEXAdvOrderBook_DragEnter);
            this.gridEXAdvOrderBook.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridEXAdvOrderBook_DragDrop);
            // 
            // OrderBookNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gridEXAdvOrderBook);
            this.Name = "OrderBookNew";
            this.Load += new System.EventHandler(this.OrderBookNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdvOrderBook)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Gives read-only access to the inner grid, through which outside code can change its
        /// layout and rows.
        /// </summary>
        public GridEXAdv GridEXAdvOrderBook {
            get {
                return this.gridEXAdvOrderBook;
            }
        }
    }
}
