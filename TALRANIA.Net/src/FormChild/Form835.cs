/*
 * Shows a paged list of buy order details for one stock and board, fetched from the intraday
 * server with a JSON POST and bound to a grid. Picking a stock or board resets to the first page
 * and sends a request, Next and Prev move the row offset Start by Count, and a timer repeats the
 * first-page request while auto-request is on. Request and the asynchronous Result callback share
 * isRequest, which keeps ticks from overlapping a pending request, and LastStockID, which detects
 * a changed key. The form subscribes to app-wide stock-link and theme events on load, and on close
 * it unsubscribes and saves the grid layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using TALRANIA.Net.Common;
using TALRANIA.Net.Data;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public class Form835 : FormChild
    {
        /// <summary>
        /// Starts false, so a timer tick sends nothing until the first Result has arrived.
        /// </summary>
        private bool isRequest;
        /// <summary>
        /// Row offset sent as seq; 0 is the first page and keeps Prev disabled.
        /// </summary>
        private int Start;
        /// <summary>
        /// Page size; it stays 20 only until the grid's first Resize replaces it with the number of
        /// rows that fit.
        /// </summary>
        private int Count = 20;

        public Form835()
        {
            InitializeComponent();
            ShowLink = true;
            //--Load Layout grid
            using (FileStream fs = new FileStream(Program.LayoutsPath + "MarketOrder.gxl", FileMode.Open))
            {
                // FileMode.Open throws if the saved layout file does not exist.
                grdxMarketOrder.GridEXObject.LoadLayoutFile(fs);
            }
            //---------------
            ColoringGridEx.Form835SetColor(grdxMarketOrder);
            //*Remove right click
            FormChild.RemoveGridMenu(grdxMarketOrder);

        }

        private void Form835_Load(object sender, EventArgs e)
        {
            // The lists come from the main form. Setting the board index to 0 below raises
            // cboBoardID_SelectedIndexChanged, which sends the first request.
            cboBoardID.Items.AddRange(Program.AppFrmMain.ListBoardID);
            cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
            Program.AppFrmMain.GetStockLink(this, cboStockID);
            //----
            cboBoardID.SelectedIndex = 0;
            Program.OnBaseThemeColorChanged += new EventHandler<EventArgs>(Program_OnBaseThemeColorChanged);
            Program.AppFrmMain.OnStockIDChange += new EventHandler<FormMain.OnStockIDChangeEventArgs>(AppFrmMain_OnStockIDChange);

            // Replaces the 5000 ms interval set in InitializeComponent.
            timer.Interval = Program.IntervalTimerIntrday;
            // The timer is enabled only if the intraday server URL passes the check when the form
            // loads.
            timer.Enabled = Intraday.CheckUrl(Program.ServerIntraday);
        }

        #region AppFrmMain_OnStockIDChange
        /// <summary>
        /// ChangeStock decides whether this window follows another window's stock. Setting the text
        /// to a code in the list selects it, which raises SelectedIndexChanged and requests that
        /// stock.
        /// </summary>
        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            bool chk1 = Program.AppFrmMain.ChangeStock(cboStockID.Text, e.Code, this.Name, e.NameForm, LinkStock, e.Link);
            if (chk1)
            {
                cboStockID.Text = e.Code;
            }

        }
        #endregion
        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form835SetColor(grdxMarketOrder);
        }

        #region Activated , //*Save
        private void Form835_Activated(object sender, EventArgs e)
        {
            // cboStockID_SelectedIndexChanged reads this to decide whether this window broadcasts
            // its stock change.
            Program.LastActiveForm = this;
        }

        private void Form835_FormClosed(object sender, FormClosedEventArgs e)
        {
            // These unsubscriptions balance the handlers added in Form835_Load, so the closed form
            // no longer receives static events.
            Program.AppFrmMain.OnStockIDChange -= AppFrmMain_OnStockIDChange;
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            // Saved under the same file name the constructor loads, so the column layout carries
            // over to the next time the form opens.
            FormChild.SaveGrid(grdxMarketOrder, "MarketOrder.gxl");
        }
        #endregion

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Auto-refresh only runs on the first page, so once the user pages forward or
            // auto-request is switched off, the timer stops for good until a new stock restarts
            // it.
            if (Start > 0 || !Program.AutoRequestIntrday)
            {
                timer.Stop();
                return;
            }
            // isRequest is cleared when a request goes out and set again only in Result, so a tick
            // never fires a second request while one is still pending.
            if (isRequest)
            {
                Request();
            }
        }

        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            Start = 0;
            Request();
            // Only the active window broadcasts its stock change, so linked windows that pick up
            // the change do not send it back.
            if (Program.LastActiveForm == this)
            {
                Program.AppFrmMain.OnStockIDChangeInvoke(cboStockID.Text, LinkStock, this.Name, true);
            }
        }

        private void cboBoardID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A board change is handled like a stock change, which resets to the first page and
            // requests again.
            cboStockID_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Returns early without sending, focusing the empty combo box, if either stock or board is
        /// blank. Otherwise it updates Prev, handles a changed key and posts the query; the reply
        /// comes back later through Result.
        /// </summary>
        private void Request()
        {

            if (string.IsNullOrEmpty(cboStockID.Text))
            {
                cboStockID.Focus();
                return;
            }

            if (string.IsNullOrEmpty(cboBoardID.Text))
            {
                cboBoardID.Focus();
                return;
            }

            // Prev is enabled only when the page is not the first one.
            if (Start > 0)
            {
                btnPrev.Enabled = true;
            }
            else
            {
                btnPrev.Enabled = false;
            }
            //----
            string stockID = cboStockID.Text + (cboBoardID.Text == "RG" ? "" : cboBoardID.Text);
            // The server key is the stock code plus the board code, except for board "RG", which
            // adds nothing. For example, "ABC" on "RG" sends "ABC", and on "NG" sends "ABCNG". A
            // changed key clears the grid, reloads the close price and restarts the timer.
            if (stockID != LastStockID)
            {
                Intraday.ClearGrid(grdxMarketOrder);
                LastStockID = stockID;
                // The close price is read once per key change and reused for every page and timer
                // refresh of that key.
                ClosePrice = Program.DSetTALRANIA.GetClosePrice(cboStockID.Text);
                //--Interval timer 
                timer.Start();
                //-----------------
            }
            //--------
            isRequest = false;
            Intraday.HttpWebRequestState<Intraday.MarketOrder[]> hWebReqState = new Intraday.HttpWebRequestState<Intraday.MarketOrder[]>();
            // Every field, including the numbers, is sent as a JSON string. seq is the row offset
            // and count is the page size.
            string sendData = "{\"stock\": \"" + stockID + "\",\"seq\": \"" + Start.ToString() + "\",\"count\": \"" + Count.ToString() + "\",\"price\": \"" + txtPrice.Value + "\",\"version\": \"" + 1.ToString() + "\"}";
            // Result is passed as the callback, so the grid, the buttons and isRequest are updated
            // only when the server replies.
            hWebReqState.StartRequestJson(Program.ServerIntraday + "BuyOrderDetailList", new Intraday.HttpWebRequestState<Intraday.MarketOrder[]>.CallbackResult(Result), "POST", sendData);

        }

        /// <summary>
        /// Set in Request on a key change and copied onto each returned row in Result.
        /// </summary>
        private double ClosePrice { get; set; }

        /// <summary>
        /// Starts null, so the first request always counts as a key change.
        /// </summary>
        private string LastStockID { get; set; }

        /// <summary>
        /// Handles the server reply for a single page.
        /// </summary>
        private void Result(Intraday.MarketOrder[] dt)
        {
            // Refresh is enabled again on every callback, including a null result, so a failed
            // request does not leave it disabled.
            btnRefresh.Enabled = true;
            //------------------------
            if (dt == null)
            {
                isRequest = true;
                return;
            }
            foreach (Intraday.MarketOrder item in dt)
            {
                // Each row gets the close price of the current stock, stamped on the client side
                // before binding.
                item.ClosePrice = ClosePrice;
            }
            // Binding the array replaces the grid contents with this page only.
            grdxMarketOrder.DataSource = dt;
            //------------------------
            if (dt.Length < Count)
            {
                // A short page means no more rows. With Count 20, a reply of 13 rows disables
                // Next, while exactly 20 leaves it enabled even if no rows follow.
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            // Set only after binding, so a tick cannot start a new request while the grid is being
            // filled.
            isRequest = true;
        }
        //----Button Next , Prev
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (Start >= 1)
            {
                // Start moves back by the current Count, which may differ from the step used going
                // forward. For example, Start 10 with Count 20 gives -10, which is clamped to 0
                // below.
                Start -= Count;
            }
            if (Start <= 0)
            {
                Start = 0;
            }
            Request();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // For example, Start 0 with Count 20 asks for rows from offset 20. Because Start is
            // then above 0, the timer stops on its next tick.
            Start += Count;
            Request();
        }
        //----
        private void TxtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter sends the new price filter but keeps the current page offset.
                Request();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Stays disabled until Result re-enables it, so repeated clicks while a reply is
            // pending do nothing.
            btnRefresh.Enabled = false;
            Request();
        }

        private void grdxMarketOrder_Resize(object sender, EventArgs e)
        {
            ColoringGridEx.SetAutoSizeGrid(grdxMarketOrder, 400);
            // The page size follows how many rows fit in the grid, so resizing changes how many
            // rows the next request asks for.
            Count = ColoringGridEx.CalculateRowCount(grdxMarketOrder);
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        private ComboBox cboStockID;
        private Button btnPrev;
        private Button btnNext;
        private Label label2;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtPrice;
        private TableLayoutPanel tblHeader;
        private Label lblStock;
        private TALRANIA.LayoutTools.GridEXAdv grdxMarketOrder;
        private Button btnRefresh;
        /// <summary>
        /// Created with the components container, so Dispose disposes it along with the form.
        /// </summary>
        private Timer timer;
        private ComboBox cboBoardID;
        private Label lblBoard;

        /// <summary>
        /// Disposing components also disposes the timer, which stops its ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single header row of ten columns: board, stock and price inputs in auto-sized
        /// columns, a 100% spacer in column 6, and fixed 80-pixel columns for Prev, Next and
        /// Refresh on the right. The grid fills the space below the header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtPrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label2 = new Label();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.cboStockID = new ComboBox();
            this.tblHeader = new TableLayoutPanel();
            this.cboBoardID = new ComboBox();
            this.lblBoard = new Label();
            this.btnRefresh = new Button();
            this.lblStock = new Label();
            this.grdxMarketOrder = new TALRANIA.LayoutTools.GridEXAdv();
            this.timer = new Timer(this.components);
            this.tblHeader.SuspendLayout();
            ((ISupportInitialize)this.grdxMarketOrder).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new Size(644, 20);
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPrice.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.txtPrice.DecimalDigits = 0;
            this.txtPrice.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.txtPrice.ForeColor = SystemColors.ControlText;
            this.txtPrice.Location = new Point(252, 3);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(94, 20);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Text = "0";
            this.txtPrice.KeyDown += new KeyEventHandler(this.TxtPrice_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(215, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 30);
            this.label2.TabIndex = 10;
            this.label2.Text = "Price";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnNext.BackColor = Color.WhiteSmoke;
            this.btnNext.ForeColor = Color.Black;
            this.btnNext.Location = new Point(487, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(74, 24);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnPrev.BackColor = Color.WhiteSmoke;
            this.btnPrev.ForeColor = Color.Black;
            this.btnPrev.Location = new Point(407, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(74, 24);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // cboStockID
            // 
            this.cboStockID.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cboStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new Point(135, 3);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new Size(74, 21);
            this.cboStockID.TabIndex = 0;
            this.cboStockID.SelectedIndexChanged += new EventHandler(this.cboStockID_SelectedIndexChanged);
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = Color.FromArgb(23, 24, 29);
            this.tblHeader.ColumnCount = 10;
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tblHeader.Controls.Add(this.cboBoardID, 1, 0);
            this.tblHeader.Controls.Add(this.lblBoard, 0, 0);
            this.tblHeader.Controls.Add(this.btnRefresh, 9, 0);
            this.tblHeader.Controls.Add(this.lblStock, 2, 0);
            this.tblHeader.Controls.Add(this.txtPrice, 5, 0);
            this.tblHeader.Controls.Add(this.cboStockID, 3, 0);
            this.tblHeader.Controls.Add(this.label2, 4, 0);
            this.tblHeader.Controls.Add(this.btnPrev, 7, 0);
            this.tblHeader.Controls.Add(this.btnNext, 8, 0);
            this.tblHeader.Dock = DockStyle.Top;
            this.tblHeader.ForeColor = SystemColors.Window;
            this.tblHeader.Location = new Point(3, 23);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblHeader.Size = new Size(644, 30);
            this.tblHeader.TabIndex = 0;
            // 
            // cboBoardID
            // 
            this.cboBoardID.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cboBoardID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBoardID.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBoardID.FormattingEnabled = true;
            this.cboBoardID.Location = new Point(44, 3);
            this.cboBoardID.Name = "cboBoardID";
            this.cboBoardID.SelectedIndexChanged += new EventHandler(this.cboBoardID_SelectedIndexChanged);
            this.cboBoardID.Size = new Size(44, 21);
            this.cboBoardID.TabIndex = 13;
            // 
            // lblBoard
            // 
            this.lblBoard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBoard.AutoSize = true;
            this.lblBoard.Location = new Point(3, 0);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new Size(35, 30);
            this.lblBoard.TabIndex = 14;
            this.lblBoard.Text = "Board";
            this.lblBoard.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnRefresh.BackColor = Color.WhiteSmoke;
            this.btnRefresh.ForeColor = Color.Black;
            this.btnRefresh.Location = new Point(567, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(74, 24);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblStock
            // 
            this.lblStock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new Point(94, 0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new Size(35, 30);
            this.lblStock.TabIndex = 12;
            this.lblStock.Text = "Stock";
            this.lblStock.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grdxMarketOrder
            // 
            this.grdxMarketOrder.AppFontFamily = null;
            this.grdxMarketOrder.DataSource = null;
            this.grdxMarketOrder.Dock = DockStyle.Fill;
            this.grdxMarketOrder.Location = new Point(3, 53);
            this.grdxMarketOrder.Name = "grdxMarketOrder";
            this.grdxMarketOrder.RepositoryManager = null;
            this.grdxMarketOrder.Size = new Size(644, 394);
            this.grdxMarketOrder.TabIndex = 1;
            this.grdxMarketOrder.Resize += new EventHandler(this.grdxMarketOrder_Resize);
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new EventHandler(this.Timer_Tick);
            // 
            // Form835
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(650, 450);
            this.Controls.Add(this.grdxMarketOrder);
            this.Controls.Add(this.tblHeader);
            this.Name = "Form835";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Order Detail Buy";
            this.Activated += new EventHandler(this.Form835_Activated);
            this.FormClosed += new FormClosedEventHandler(this.Form835_FormClosed);
            this.Load += new EventHandler(this.Form835_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.tblHeader, 0);
            this.Controls.SetChildIndex(this.grdxMarketOrder, 0);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((ISupportInitialize)this.grdxMarketOrder).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
