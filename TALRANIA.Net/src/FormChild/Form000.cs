/*
 * Shows one watchlist at a time in a Quote grid, with the lists held in WatchlistData and indexed
 * by cboWatchlist.SelectedIndex, so the list and the combo box items must stay in the same order.
 * Choosing a watchlist clears the grid's subscriptions and subscribes that list's codes. Picking a
 * stock adds it to both the list and the grid. The delete menu items and the Delete key remove it
 * from both through RemoveStock. Codes are stored with "." and fed to the grid with "-", converted
 * in each direction. Closing the form detaches its handlers and saves the favorites.
 */
using System;
using System.Collections.Generic;
using TALRANIA.Net.Data;
using System.IO;
using Janus.Windows.GridEX;
using System.Linq;
using System.Windows.Forms;
using static TALRANIA.Net.Program;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form000 : FormChild
    {
        public Form000()
        {
            InitializeComponent();

            ShowLink = true;

            //Load Layout
            string layoutFile = Program.LayoutsPath + "StockView.gxl";
            // The saved grid layout is applied only if the file exists; otherwise the Quote
            // control keeps its own layout.
            if (File.Exists(layoutFile)) 
            {
                quote1.QuoteLayout = layoutFile; 
            }
            quote1.Data = Quote.EnumRequestFrom.FavStock;

            ColoringGridEx.Form000SetColor(quote1.GridEXQuote);

            // LinkStock is read from LastLink only after GetStockLink has run for this form.
            Program.AppFrmMain.GetStockLink(this, null);
            LinkStock = Program.AppFrmMain.LastLink;

            RemoveGridMenu(quote1.GridEXQuote);
        }
        /// <summary>
        /// Hooks the grid's mouse and key handlers and the theme event, which are all detached in
        /// frm000_FormClosed. It then appends the delete, Buy and Sell items to the grid's context
        /// menu and fills both combo boxes.
        /// </summary>
        private void frm000_Load(object sender, EventArgs e)
        {
            quote1.GridEXQuote.MouseDown += new MouseEventHandler(grdxStockView_MouseDown);
            quote1.GridEXQuote.KeyDown += new KeyEventHandler(grdxStockView_KeyDown);

            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;

            //GridEX Menu strip
            quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ToolStripItem iDelete = quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add("Delete Selected Stock");
            ToolStripItem iDeleteAll = quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add("Delete All Stock");

            quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ToolStripItem iBuy = quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add("Buy");
            ToolStripItem iSell = quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items.Add("Sell");
            // The tags match the form numbers that the click handlers pass to PubDisplayForm.
            iBuy.Tag = "9"; // 9- Buy, 10- Sell
            iBuy.Click += new EventHandler(tsItemBuy_Click);
            iSell.Tag = "10"; // 9- Buy, 10- Sell
            iSell.Click += new EventHandler(tsItemSell_Click);

            iDelete.Click += tsItemDelete_Click;
            iDeleteAll.Click += tsItemDeleteAll_Click;


            cboStockID.Items.AddRange(AppFrmMain.ListStockID);

            //Add Watchlist
            foreach (Watchlist wl in WatchlistData)
            {
                cboWatchlist.Items.Add(wl.Name);                
            }

            // Setting SelectedIndex raises cboWatchlist_SelectedIndexChanged, which loads the
            // first watchlist into the grid.
            if(cboWatchlist.Items.Count > 0)
            {
                cboWatchlist.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Empties the selected watchlist's code list and the grid's list after confirmation. Any
        /// exception is swallowed, including one raised when SelectedIndex is -1.
        /// </summary>
        private void tsItemDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Clear All Stock " + cboWatchlist.Text + " ?", "Stock View", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    WatchlistData[cboWatchlist.SelectedIndex].CodeList.Clear();
                    quote1.DeinterestingClearList();

                    cboStockID.Select();
                }
            }
            catch
            {

            }
        }

        private void tsItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                GridEXRow SelRow = null;
                if (quote1.GridEXQuote.GridEXObject.SelectedItems == null || quote1.GridEXQuote.GridEXObject.SelectedItems.Count <= 0) { return; }
                // Takes the grid's current row, unlike the Delete key handler, which uses the
                // first selected item.
                SelRow = quote1.GridEXQuote.GridEXObject.GetRow();
                if (SelRow == null) { return; }

                string stockID = SelRow.Cells["Code"].Value.ToString();

                RemoveStock(stockID);

                cboStockID.Select();
            }
            catch 
            {

            }
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form000SetColor(quote1.GridEXQuote);
        }
        private void tsItemBuy_Click(object sender, EventArgs e)
        {
            // Buy and Sell open their forms only while the PIN state is logged in.
            if (PINState != ePINState.eStLogin)
            { MessageBox.Show("Access denied, please login PIN"); return; }

            Program.AppFrmMain.PubDisplayForm(9);
        }

        private void tsItemSell_Click(object sender, EventArgs e)
        {
            if (PINState != ePINState.eStLogin)
            { MessageBox.Show("Access denied, please login PIN"); return; }

            Program.AppFrmMain.PubDisplayForm(10);
        }
        private void frm000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method.
            quote1.GridEXQuote.MouseDown -= new MouseEventHandler(grdxStockView_MouseDown);
            quote1.GridEXQuote.KeyDown -= new KeyEventHandler(grdxStockView_KeyDown);

            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            quote1.DestroyEvents();

            //Save Favorit stock
            Program.SaveFavStock();
        }

        private void grdxStockView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    GridEXRow SelRow = null;
                    if (quote1.GridEXQuote.GridEXObject.SelectedItems == null || quote1.GridEXQuote.GridEXObject.SelectedItems.Count <= 0){return;}
                    SelRow = quote1.GridEXQuote.GridEXObject.SelectedItems[0].GetRow();
                    if (SelRow == null) { return; }

                    string stockID = SelRow.Cells["Code"].Value.ToString();

                    RemoveStock(stockID);

                    cboStockID.Select();
                }
                catch
                {

                }                
            }
            else if ((e.KeyCode >= Keys.A & e.KeyCode <= Keys.Z) | (e.KeyCode >= Keys.NumPad1 & e.KeyCode <= Keys.F11))
            {
                cboStockID.Select();
                cboStockID.Text = e.KeyCode.ToString();
                cboStockID.SelectionStart = 1;
            }
        }

        //Form Activated
        private void frm000_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void grdxStockView_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a cell hit in a grid that has rows.
            if (quote1.GridEXQuote.GridEXObject.RowCount <= 0){return;}
            if (quote1.GridEXQuote.GridEXObject.HitTest(e.X, e.Y) != GridArea.Cell){return;}
                                                
            if (e.Button == MouseButtons.Right)
            {
                this.Focus();
                GridEXRow SelRow = quote1.GridEXQuote.GridEX1.GetRow();
                if (SelRow == null){return;}
                if (SelRow.RowType == RowType.Record)
                {
                    // A right click on a record stores its code in the shared clipboard, with row
                    // and column indexes of "0".
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockCodeFrom, SelRow.Cells["Code"].Value.ToString());
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.RowIndex, "0");
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ColumnIndex, "0");
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left click on the "stock" column announces the clicked code, uppercased and
                // trimmed, to linked forms through OnStockIDChangeInvoke.
                string captionHeader = quote1.GridEXQuote.GridEXObject.ColumnFromPoint(e.X, e.Y).Caption.ToLower();
                if (quote1.GridEXQuote.GridEXObject.RecordCount == 0) { return; }

                var rec = quote1.GridEXQuote.GridEXObject.GetRow();
                if (rec == null) { return; }

                rec = quote1.GridEXQuote.GridEXObject.SelectedItems[0].GetRow();
                if (captionHeader == "stock")
                {
                    string stockID = string.IsNullOrEmpty(rec.Cells["code"].Value.ToString().ToUpper()) ? "" : rec.Cells["code"].Value.ToString().ToUpper();

                    Program.AppFrmMain.OnStockIDChangeInvoke(stockID.Trim(), LinkStock, this.Name, true);
                }                
            }
        }

        //Watchlist
        string LastWatchlist = "";
        private void cboWatchlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WatchlistData.Count < 1) { return; }

            // The name guard skips reloading when the same watchlist is chosen again.
            if (LastWatchlist == cboWatchlist.Text){return;}
            LastWatchlist = cboWatchlist.Text;

            quote1.DeinterestingClearList();
            foreach (var stockcode in WatchlistData.Find(x => x.Name == cboWatchlist.Text).CodeList)
            {
                // Stored codes use "." while the grid uses "-", so "ABC.X" is subscribed as
                // "ABC-X".
                var S = stockcode.Replace(".", "-");
                quote1.ListData.Add(S);
            }

            quote1.subscribe_data_quote();
        }

        private void btnAddWatchlist_Click(object sender, EventArgs e)
        {
            int ctr = 1;
            string DefWLName = "Watchlist " + (WatchlistData.Count + 1);
            // Picks the lowest "Watchlist N" not among the items, e.g. items
            // "Watchlist 1", "Watchlist 3" give "Watchlist 2"; if 1 to Count are all taken, the
            // default Count + 1 is used.
            foreach (string item in cboWatchlist.Items)
            {
                string name = "Watchlist " + ctr;
                if (!cboWatchlist.Items.Contains(name))
                {
                    DefWLName = name;
                    break;
                }
                ctr++;
            }

            // The new list is appended to WatchlistData and to the combo box together, keeping
            // their indexes aligned. Setting Text then selects it, which loads the empty list into
            // the grid.
            Watchlist wl = new Watchlist();
            wl.Name = DefWLName;
            wl.CodeList = new List<string>();
            WatchlistData.Add(wl);

            cboWatchlist.Items.Add(DefWLName);
            cboWatchlist.Text = DefWLName;

        }

        private void btnRemoveWatchlist_Click(object sender, EventArgs e)
        {
            if (cboWatchlist.Items.Count <= 0) { return; }

            quote1.DeinterestingClearList();

            // WatchlistData is removed first, while SelectedIndex still points at the removed
            // entry; removing the combo item afterwards changes SelectedIndex.
            WatchlistData.RemoveAt(cboWatchlist.SelectedIndex);
            cboWatchlist.Items.RemoveAt(cboWatchlist.SelectedIndex);
            // Selecting index 0 reloads the grid with the first remaining list, while an empty
            // combo box leaves the grid cleared.
            if (cboWatchlist.Items.Count > 0)
            {
                cboWatchlist.SelectedIndex = 0;
            }
            else
            {
                cboWatchlist.Text = "";
            }

        }

        private void RemoveStock(string stockID)
        {
            quote1.Deinteresting(stockID);
            // The grid code uses "-", so it is turned back into the stored "." form before
            // removing; for example, "ABC-X" removes "ABC.X".
            WatchlistData[cboWatchlist.SelectedIndex].CodeList.Remove(stockID.Replace("-", "."));
        }
        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No stock can be added while no watchlist is shown.
            if (cboWatchlist.Text == "") { return; }

            string code = cboStockID.Text.Replace("-", ".");

            // Duplicates are checked on the stored "." form, and the grid is given the text as
            // typed. Picking an already listed stock adds nothing.
            if (!WatchlistData[cboWatchlist.SelectedIndex].CodeList.Any(x => x == code))
            {
                WatchlistData[cboWatchlist.SelectedIndex].CodeList.Add(code);
                quote1.Interesting(cboStockID.Text);
            }

            // Selecting the whole text lets the next keystrokes replace it.
            cboStockID.SelectionStart = 0;
            cboStockID.SelectionLength = cboStockID.Text.Length;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Program.SaveFavStock();
        }

    }
}
