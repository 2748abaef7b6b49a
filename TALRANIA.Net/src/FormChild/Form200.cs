/*
 * Shows the shared order table in a grid, filters it by client, stock, side, status, price and
 * GTC, and fills the buy, sell and net totals in the bottom strip. The constructor loads the saved
 * grid layout. Load checks the PIN, binds the grid, subscribes to app and data-set events, fills
 * the filter boxes, and requests the full order list if the table is empty. The isOrderReceived
 * flag gates doFilter, so no filtering or totalling happens until the full list has arrived or
 * rows were already present. After that, every filter edit and every real-time change calls
 * doFilter. Clicks, shortcut keys and menu tags copy the current row's side and order id to
 * Program, and they set the row's Selected cell before amend or withdraw forms are opened.
 * FormClosed detaches the outside events and saves the layout.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form200 : FormChild, IFormHandleShortcut 
    {
        #region Properties Area

        /// <summary>
        /// Stays false until the constructor has finished, so Resize events raised by
        /// InitializeComponent and by layout loading never reach ResizeOrderList.
        /// </summary>
        bool resize = false;
        /// <summary>
        /// True only for the first ValidatePIN call. The login prompt therefore opens automatically
        /// at most once, when the form loads; later PIN events only toggle the blocking.
        /// </summary>
        bool isValidate = true;

        /// <summary>
        /// Sits between the shared Order table and the grid. Filters are applied on the grid's root
        /// table, not here.
        /// </summary>
        BindingSource bsOrder = new BindingSource();
        /// <summary>
        /// Gate for doFilter. It is false until OnAllOrderLastData fires or Load finds rows already
        /// present, and Refresh sets it back to false.
        /// </summary>
        private bool isOrderReceived = false;

        #endregion

        #region Constructor Area

        public Form200()
        {
            InitializeComponent();

            // FileMode.Open throws if the layout file named by the setting does not exist, so the
            // form cannot be constructed without it. FormClosed writes the same file name back.
            using (System.IO.FileStream c =
                new System.IO.FileStream(Program.LayoutsPath + Settings.Default.AllOrder_FileSetting, System.IO.FileMode.Open))
            {
                grdxOrder.GridEXObject.LoadLayoutFile(c);
            }

            // Coloring is applied after the layout is loaded. The same call runs again whenever
            // the base theme color changes.
            ColoringGridEx.Form200SetColor(grdxOrder);

            FormChild.RemoveGridMenu(grdxOrder);

            // From here on, grid resizes re-run ResizeOrderList.
            resize = true;
        }

        /// <summary>
        /// Copies the side and order id of the current record row into Program's shared fields.
        /// Group rows and other non-record rows leave those fields unchanged.
        /// </summary>
        private void GridEXObject_SelectionChanged(object sender, EventArgs e)
        {
            GridEXRow grdr = null;
            grdr = this.grdxOrder.GridEXObject.GetRow();
            if (grdr == null) return;

            if (grdr.RowType == RowType.Record)
            {
                Program.BuySell = (grdr.Cells["BuySell"].Value).ToString();
                Program.OrderId = (grdr.Cells["OrderID"].Value).ToString();
            }
        }

        #endregion

        #region - Form Event -
        /// <summary>
        /// Detaches the handlers that Load put on the static Program events and the shared data
        /// set. Those publishers outlive this form and would otherwise keep calling into it after
        /// it closes.
        /// </summary>
        private void Form200_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.grdxOrder.GridEXObject.SelectionChanged -= new EventHandler(GridEXObject_SelectionChanged);
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            Program.OnLoginPIN -= new EventHandler<LoginPINDataEventArgs>(Program_OnLoginPIN);
            Program.DSetTALRANIA.OnRTOrderChangedData -= new EventHandler<OrderChangedDataEventArgs>(DSetTALRANIA_OnRTOrderChangedData);
            Program.DSetTALRANIA.OnAllOrderLastData -= new EventHandler<EventArgs>(DSetTALRANIA_OnAllOrderLastData);

            FormChild.SaveGrid(this.grdxOrder, Settings.Default.AllOrder_FileSetting);
        }

        /// <summary>
        /// When the PIN is not logged in, this brings the block label over the grid, disables the
        /// filter header and undocks the totals strip. It reverses all three once logged in.
        /// isValidate is cleared in both branches, so a form opened while already logged in never
        /// prompts for login later.
        /// </summary>
        private void ValidatePIN()
        {
            if (Program.PINState != Program.ePINState.eStLogin)
            {
                lblLoginBlock.BringToFront();
                tblHeader.Enabled = false;
                tblButtom.Dock = DockStyle.None;

                if (isValidate)
                {
                    Program.AppFrmMain.MenuLoginClick();
                }
            }
            else
            {
                tblHeader.Enabled = true;
                tblButtom.Dock = DockStyle.Bottom;
                lblLoginBlock.SendToBack();
            }
            isValidate = false;
        }

        private void frm200_Load(object sender, EventArgs e)
        {
            Program.AppFrmMain.GetBlockLogin(lblLoginBlock, this.Text);

            // The PIN state is set before binding and subscribing, so a not-logged-in form starts
            // blocked.
            ValidatePIN();

            bsOrder.DataSource = Program.DSetTALRANIA.Order;
            grdxOrder.GridEXObject.DataSource = bsOrder;

            // Every subscription here has a matching removal in Form200_FormClosed. A handler
            // added here must also be removed there.
            this.grdxOrder.GridEXObject.SelectionChanged += new EventHandler(GridEXObject_SelectionChanged);
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            Program.OnLoginPIN += new EventHandler<LoginPINDataEventArgs>(Program_OnLoginPIN);
            Program.DSetTALRANIA.OnRTOrderChangedData += new EventHandler<OrderChangedDataEventArgs>(DSetTALRANIA_OnRTOrderChangedData);
            Program.DSetTALRANIA.OnAllOrderLastData += new EventHandler<EventArgs>(DSetTALRANIA_OnAllOrderLastData);
            this.grdxOrder.GridEXObject.KeyDown += grdxOrder_KeyDown;
            // Clears any filter stored in the loaded layout, so no rows are hidden before doFilter
            // builds its own filter.
            this.grdxOrder.GridEXObject.RootTable.RemoveFilter();

            // These texts are the keys GetOrderStatus switches on, including the spelling
            // "Ammend", so a change here must be made there too. Setting SelectedIndex fires
            // doFilter, which does nothing yet because isOrderReceived is still false.
            cboCustom.Items.AddRange(new object[] { "All", "Done", "Open", "Withdraw", "Reject", "Ammend" });
            cboCustom.SelectedIndex = 0;

            // filter() turns "Buy" and "Sell" into the codes B and S, and "All" adds no side
            // condition.
            cboBuySell.Items.AddRange(new object[] { "All", "Buy", "Sell" });
            cboBuySell.SelectedIndex = 0;

            // Client ids only seed the drop-down. The box accepts free text, and each keystroke
            // refilters the grid and recalculates the totals.
            foreach (S21DSet.ClientRow clnt in Program.DSetTALRANIA.Client)
            {
                cboClientID.Items.Add(clnt.ClientID);
            }

            // An empty table means the full list must be requested; filtering then waits for
            // OnAllOrderLastData. Otherwise the data is already there and the gate opens at once.
            if (Program.DSetTALRANIA.Order.Count <= 0)
            {
                Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
            }
            else 
            {
                isOrderReceived = true;
            }

            doFilter();
        }

        private void Program_OnLoginPIN(object sender, LoginPINDataEventArgs e)
        {
            ValidatePIN();
        }

        private void lblLoginBlock_Click(object sender, EventArgs e)
        {
            Program.AppFrmMain.MenuLoginClick();
        }

        /// <summary>
        /// Real-time changes are ignored while the full list is still loading, so partial data is
        /// never filtered or totalled.
        /// </summary>
        private void DSetTALRANIA_OnRTOrderChangedData(object sender, OrderChangedDataEventArgs e)
        {
            if(isOrderReceived)
                doFilter();
        }

        /// <summary>
        /// The full-list event applies the grid filter and recalculates totals.
        /// </summary>
        private void DSetTALRANIA_OnAllOrderLastData(object sender, EventArgs e)
        {
            // The flag must be set before doFilter, which checks it.
            isOrderReceived = true;
            doFilter();
        }

        /// <summary>
        /// Sets or clears Selected on every record row the grid currently shows. With an active
        /// filter, hidden rows are not touched. Group rows are skipped.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            GridEXRow dr = null;

            if (grdxOrder.GridEXObject.RowCount == 0) return;
            for (int i = 0; i < grdxOrder.GridEXObject.RowCount; i++)
            {
                dr = grdxOrder.GridEXObject.GetRow(i);
                if (dr.RowType == RowType.Record)
                {
                    dr.BeginEdit();
                    dr.Cells["Selected"].Value = chkAll.Checked;
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Forwards keys so that the grid shortcuts also work while focus is on the select-all box.
        /// </summary>
        private void chkAll_KeyDown(object sender, KeyEventArgs e)
        {
            grdxOrder_KeyDown(sender,e);
        }

        /// <summary>
        /// Closes the gate before the request, so real-time events do not refilter until the new
        /// list's last-data event opens it again.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            isOrderReceived = false;
            Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
        }

        #endregion

        #region KeyDown

        private void frm200_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Entry point for menu shortcuts. For the two amend tags it returns CheckAmendData's
        /// result, where true means the amend was refused. For Unselect it clears Selected on rows
        /// whose status is one of the codes CheckAmendData refuses, then commits with UpdateData
        /// and returns false.
        /// </summary>
        public bool MenuItemClick(object sender, EventArgs e)
        {
            int intTag = Program.GetTag(sender);
            switch (intTag)
            {
                case (int)Program.EnMenu.FormMarket_Amend: return CheckAmendData();
                case (int)Program.EnMenu.FormOrderBook_Amend: return CheckAmendData();
                case (int)Program.EnMenu.FormOderList_Unselect:
                    GridEXRow row = null;
                    // With no record rows there is nothing to clear, and the method returns true
                    // instead of false.
                    if (grdxOrder.GridEXObject.RecordCount == 0) return true;
                    for (int i = 0; i < grdxOrder.GridEXObject.RowCount; i++)
                    {
                        row = grdxOrder.GridEXObject.GetRow(i);
                        // Rows with no status value, such as group rows, are left alone.
                        if (row.Cells["OrderStatus"].Value != null)
                        {
                            if ("oaAwWrRM".Contains(row.Cells["OrderStatus"].Value.ToString()))
                            {
                                row.BeginEdit();
                                row.Cells["Selected"].Value = false;
                                row.EndEdit();
                            }
                        }
                    }
                    grdxOrder.GridEXObject.UpdateData();
                    break;
                default: break;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the amend must not go ahead. No current row or no status gives true
        /// with no message. Each status code listed below gives its message and true; for example
        /// "a" and "A" both report the order as already amended. Any other code stores the row's
        /// side and id in Program, makes sure its Selected cell is true, and returns false.
        /// Exceptions from missing or non-bool cell values are swallowed, and false is still
        /// returned.
        /// </summary>
        private bool CheckAmendData()
        {
            GridEXRow row = null;
            row = grdxOrder.GridEXObject.GetRow();
            if (row == null) return true;
            if (row.Cells["OrderStatus"].Value == null) return true;
            switch (row.Cells["OrderStatus"].Value.ToString())
            {
                case "o":
                    Program.AppFrmMain.ShowValidasiMessage("Order Already Send to Market");
                    return true;
                case "a":
                    Program.AppFrmMain.ShowValidasiMessage("Order Already Amended");
                    return true;
                case "A":
                    Program.AppFrmMain.ShowValidasiMessage("Order Already Amended");
                    return true;
                case "w":
                    Program.AppFrmMain.ShowValidasiMessage("Cannot Amend Withdrawed Order");
                    return true;
                case "W":
                    Program.AppFrmMain.ShowValidasiMessage("Cannot Amend Withdrawed Order");
                    return true;
                case "r":
                    Program.AppFrmMain.ShowValidasiMessage("Cannot Amend Rejected Order");
                    return true;
                case "R":
                    Program.AppFrmMain.ShowValidasiMessage("Cannot Amend Rejected Order");
                    return true;
                case "M":
                    Program.AppFrmMain.ShowValidasiMessage("Cannot Amend Matched Order");
                    return true;
                default:
                    try
                    {
                        Program.BuySell = (row.Cells["BuySell"].Value).ToString();
                        Program.OrderId = (row.Cells["OrderID"].Value).ToString();
                        if (!((bool)row.Cells["Selected"].Value))
                        {
                            row.Cells["Selected"].Value = true;
                            grdxOrder.GridEXObject.UpdateData();
                        }
                    }
                    catch { }
                    return false;
            }
        }

        /// <summary>
        /// Alt is tested before Control, so a key pressed with both goes to the Alt branch.
        /// Ctrl+Space flips chkAll, and that sets every shown row. A plain Space toggles only the
        /// first selected row.
        /// </summary>
        private void grdxOrder_KeyDown(object sender, KeyEventArgs e)
        {
            GridEXRow grdr = null;

            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        btnAmend_Click(sender, e);
                        break;
                    case Keys.W:
                        btnWithdraw_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
            else if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Space:
                        chkAll.Checked = !chkAll.Checked;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Space:
                        try
                        {
                            // Throws when nothing is selected or Selected holds no bool; the empty
                            // catch turns that into a no-op.
                            grdr = grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                            if ((bool)grdr.Cells["Selected"].Value)
                            {
                                grdr.Cells["Selected"].Value = false;
                            }
                            else
                            {
                                grdr.Cells["Selected"].Value = true;
                            }
                            grdxOrder.GridEXObject.UpdateData();
                        }
                        catch { }
                        break;
                    case Keys.F3:
                        btnAmend_Click(sender, e);
                        break;
                    case Keys.F12:
                        btnWithdraw_Click(sender, e);
                        break;
                    case Keys.F9:
                        btnWithdraw_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Amend opens only while the PIN is logged in; otherwise the PIN login form is shown.
        /// </summary>
        private void btnAmend_Click(object sender, EventArgs e)
        {
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                Program.AppFrmMain.PubDisplayForm(11);// Order List Amend
            }else Program.AppFrmMain.PubDisplayForm(3);// Need to Login PIN
        }

        /// <summary>
        /// Same PIN check as amend; when logged in it opens display form 21.
        /// </summary>
        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                Program.AppFrmMain.PubDisplayForm(21);
            }else Program.AppFrmMain.PubDisplayForm(3);// Need to Login PIN
        }

        /// <summary>
        /// chkAll is placed over the grid rather than inside it, so it is kept 6 pixels below the
        /// grid's top edge whenever the grid moves.
        /// </summary>
        private void grdxOrder_LocationChanged(object sender, EventArgs e)
        {
            chkAll.Location = new System.Drawing.Point(chkAll.Location.X, grdxOrder.Location.Y + 6);
        }

        /// <summary>
        /// Rebuilds the whole filter from the current inputs and replaces whatever filter the root
        /// table had, so no condition is carried over between calls.
        /// </summary>
        private void filter(string StockID, string BuySell, string ClientID, string Price)
        {
            // Unchecking chkAll when it was checked clears Selected on all shown rows, so row
            // selections do not survive a filter change.
            chkAll.Checked = false;
            string StringGTC = "G6";
            this.grdxOrder.GridEXObject.RootTable.RemoveFilter();
            GridEXFilterCondition gFilterCondition;

            GridEXFilterCondition gFilterConditionGroup = new GridEXFilterCondition();
            // Rows whose BuySell is "8" are always hidden, matching the exclusion Calculate uses
            // for the totals.
            gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["BuySell"], ConditionOperator.NotEqual, "8");
            gFilterConditionGroup.AddCondition(gFilterCondition);

            if (chkGTC.Checked)
            {
                // With GTC checked, only rows whose OrderExpire contains StringGTC are kept.
                gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["OrderExpire"], ConditionOperator.Contains, StringGTC);
                gFilterConditionGroup.AddCondition(gFilterCondition);
            }

            // An exact match, so a partly typed code such as "AB" shows none of the rows for
            // "ABC".
            if (StockID != "") 
            {
                gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEX1.RootTable.Columns["StockID"], ConditionOperator.Equal, StockID);
                gFilterConditionGroup.AddCondition(gFilterCondition);
            }

            // Any other typed side text is compared unchanged against the BuySell column.
            if(BuySell != "All") 
            {
                if(BuySell == "Buy"){
                    BuySell = "B";
                }
                else if(BuySell == "Sell"){
                    BuySell = "S";
                }

                gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEX1.RootTable.Columns["BuySell"], ConditionOperator.Equal, BuySell);
                gFilterConditionGroup.AddCondition(gFilterCondition);
            }

            // "Open" maps to several codes, and the codes are joined with Or so that a row matches
            // if its status is any one of them.
            string OrderStatus = GetOrderStatus(cboCustom.Text);
            // An empty code string, from "All" or unknown text, adds no status condition.
            if (OrderStatus != "") 
            {
                GridEXFilterCondition gStatusGroup = new GridEXFilterCondition();
                foreach (char statusCode in OrderStatus)
                {
                    gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["OrderStatus"], ConditionOperator.Equal, statusCode.ToString());
                    gStatusGroup.AddCondition(LogicalOperator.Or, gFilterCondition);
                }
                gFilterConditionGroup.AddCondition(gStatusGroup);
            }

            if (ClientID != "") 
            {
                gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEX1.RootTable.Columns["ClientID"], ConditionOperator.Equal, ClientID);
                gFilterConditionGroup.AddCondition(gFilterCondition);
            }

            // An empty price or "0" means no price filter. txtPrice_KeyPress admits digits only,
            // so Price is whole-number text.
            if (Price != "" && Price != "0")
            {
                gFilterCondition = new GridEXFilterCondition(grdxOrder.GridEX1.RootTable.Columns["OrderPrice"], ConditionOperator.Equal, Price);
                gFilterConditionGroup.AddCondition(gFilterCondition);
            }

            this.grdxOrder.GridEXObject.RootTable.ApplyFilter(gFilterConditionGroup);
        }

        /// <summary>
        /// Returns the status codes for a filter label, one character per code, and each character
        /// becomes one Or condition in filter(). For example, "Open" returns "oOP", which makes
        /// three Equal conditions. Calculate uses its own status set and does not call this method.
        /// </summary>
        public string GetOrderStatus(string Status)
        {
            switch (Status)
            {
                case "All":
                    return "";
                case "Open":
                    return "oOP";
                case "Done":
                    return "M";
                case "Withdraw":
                    return "W";
                case "Reject":
                    return "R";
                case "Ammend":
                    return "A";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The single path for filter inputs and data events. The grid filter and the totals are
        /// both refreshed together, and only after the order list has arrived.
        /// </summary>
        private void doFilter()
        {
            if (isOrderReceived) 
            {
                filter(txtStockID.Text, this.cboBuySell.Text, this.cboClientID.Text, this.txtPrice.Text);
                Calculate();
            }
        }

        private void chkGTC_CheckedChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        private void txtStockID_TextChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        private void cboCustom_SelectedIndexChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        private void cboClientID_TextChanged(object sender, EventArgs e)
        {
            doFilter();
        }

        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when the typed text matches no item, and then the filter is left
            // unchanged.
            if (cboBuySell.SelectedIndex < 0) return;

            doFilter();
        }

        /// <summary>
        /// Totals are read from the Order table, not from the grid, so only the client box and the
        /// "8" exclusion apply. The stock, side, status, price and GTC filters do not change them.
        /// Only rows with status O, P or M in either case are counted.
        /// </summary>
        private void Calculate()
        {
            double BuyOpen = 0;
            double SellOpen = 0;
            double NetOpen = 0;

            double BuyDone = 0;
            double SellDone = 0;
            double NetDone = 0;

            double TotalBuyOpen = 0;
            double TotalSellOpen = 0;
            double TotalNetOpen = 0;
            
            double TotalBuyDone = 0;
            double TotalSellDone = 0;
            double TotalNetDone = 0;


            S21DSet.OrderRow[] summaryRow = null;
            string expression = "BuySell <> '8'";
            string sort = "";

            if (!string.IsNullOrEmpty(cboClientID.Text))
            {
                // Quotes are doubled so that a client id containing an apostrophe still forms a
                // valid DataTable.Select expression.
                expression = expression + " and ClientID = '" + cboClientID.Text.Replace("'", "''") + "'";
            }


            summaryRow = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select(expression, sort);

            if (summaryRow != null && summaryRow.Length > 0)
            {
                foreach (S21DSet.OrderRow od in summaryRow)
                {
                    // For example, a B row with OutstandingVolume 100, DoneVolume 50 and
                    // OrderPrice 200 adds 20,000 to BuyOpen, 100 to TotalBuyOpen, 50 to BuyDone
                    // and 10,000 to TotalBuyDone.
                    if (od.OrderStatus.ToUpper() == "O" || od.OrderStatus.ToUpper() == "P" || od.OrderStatus.ToUpper() == "M")
                    { 
                        if(od.BuySell == "B"){
                            TotalBuyOpen = TotalBuyOpen + (od.OutstandingVolume);
                            BuyDone = BuyDone + (od.DoneVolume);
                            BuyOpen = BuyOpen + (od.OutstandingVolume * od.OrderPrice);
                            TotalBuyDone = TotalBuyDone + (od.DoneVolume * od.OrderPrice);
                        } else if(od.BuySell == "S") {
                            TotalSellOpen = TotalSellOpen + (od.OutstandingVolume);
                            SellDone = SellDone + (od.DoneVolume);
                            SellOpen = SellOpen + (od.OutstandingVolume * od.OrderPrice);
                            TotalSellDone = TotalSellDone + (od.DoneVolume * od.OrderPrice);
                        }
                    }
                }
            }

            // Net values are buy minus sell, so a sell-heavy list shows negative numbers.
            NetOpen = TotalBuyOpen - TotalSellOpen;
            NetDone = BuyDone - SellDone;

            TotalNetOpen = BuyOpen - SellOpen;
            TotalNetDone = TotalBuyDone - TotalSellDone;

            // Each label shows value first and volume in brackets. For the open figures the value
            // sits in BuyOpen and SellOpen, while for the done figures it sits in TotalBuyDone and
            // TotalSellDone. With the example row, the Buy Open label reads "20,000 [100]" and the
            // Buy Done label reads "10,000 [50]". N0 rounds and uses the current culture's group
            // separator.
            lblBuyOpen.Text = BuyOpen.ToString("N0") + " [" + TotalBuyOpen.ToString("N0") + "]";
            lblSellOpen.Text = SellOpen.ToString("N0") + " [" + TotalSellOpen.ToString("N0") + "]";
            lblNetOpen.Text = TotalNetOpen.ToString("N0") + " [" + NetOpen.ToString("N0") + "]";

            lblBuyDone.Text = TotalBuyDone.ToString("N0") + " [" + BuyDone.ToString("N0") + "]";
            lblSellDone.Text = TotalSellDone.ToString("N0") + " [" + SellDone.ToString("N0") + "]";
            lblNetDone.Text = TotalNetDone.ToString("N0") + " [" + NetDone.ToString("N0") + "]";
        }

        void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form200SetColor(grdxOrder);
        }

        private void grdxOrder_Resize(object sender, EventArgs e)
        {
            if (resize) ColoringGridEx.ResizeOrderList(grdxOrder);
        }

        /// <summary>
        /// A left or right press on a cell copies the row's stock id to the shared clipboard, then
        /// acts by column caption. "A" starts an amend, "W" starts a withdraw, and "MktOID" opens
        /// the market tracking form. Rows missing any of the four key cells are ignored.
        /// </summary>
        private void grdxOrder_MouseDown(object sender, MouseEventArgs e)
        {
            if (grdxOrder.GridEX1.HitTest(e.X, e.Y) == GridArea.Cell)
            {
                GridEXRow dr = grdxOrder.GridEX1.GetRow();
                if (dr == null) return;
                if (dr.Cells["StockID"].Value == null ||
                   dr.Cells["OrderID"].Value == null ||
                   dr.Cells["OrderStatus"].Value == null ||
                   dr.Cells["BuySell"].Value == null)
                {
                    return;
                }

                Program.DSetTALRANIA.CommonClipBoard.Set(Data.EnumClipboardName.StockID, dr.Cells["StockID"].Text);

                GridEXColumn column = new GridEXColumn();
                column = this.grdxOrder.GridEX1.ColumnFromPoint(e.X, e.Y);
                // These captions come from the loaded layout file, so renaming a column there
                // turns off its click action.
                if (column.Caption == "A")
                {
                    btnAmend_Click(sender,e);
                }
                else if (column.Caption == "W")
                {
                    if (dr.Cells["OrderStatus"].Value == null) return;
                    // Uses the same refused-status codes as MenuItemClick's Unselect.
                    if ("oaAwWrRM".Contains(dr.Cells["OrderStatus"].Value.ToString()))
                    {
                        Program.AppFrmMain.ShowValidasiMessage("Cannot Withdrawed Order");
                    }
                    else
                    {
                        // Marks and commits the clicked row before the withdraw form is shown, so
                        // it is already Selected at that point.
                        dr.Cells["Selected"].Value = true;
                        grdxOrder.GridEXObject.UpdateData();

                        btnWithdraw_Click(sender, e);
                    }
                }
                else if (column.Caption == "MktOID")
                {
                    string mktOrderID = dr.Cells["MarketOrderID"].Value.ToString();
                    // An empty or "0" market order id opens nothing.
                    if (string.IsNullOrEmpty(mktOrderID) || mktOrderID == "0")
                        return;
                    // The cast gives null when the returned form is not a Form357, and then no
                    // data is passed.
                    Form357 frm357 = Program.AppFrmMain.FormCollectionManager.DisplayForm((int)EnumS21FormType.Form357OrderTrackingbyMarket) as Form357;
                    if (frm357 != null)
                    {
                        frm357.SetData(mktOrderID);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks every character that is neither a control key nor a digit. Backspace still works,
        /// but decimal points, signs and pasted-in text are not filtered by this handler.
        /// </summary>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '\t')
            {
                e.Handled = true;
            }
        }

    }
}
