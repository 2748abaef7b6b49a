/*
 * Pages through the IDs of every stock whose type is 'RG' and shows one page of them at a time in
 * the quote grid. Loading builds that list and the page count, and each navigation handler only
 * moves Start and Page before calling EnableButon. EnableButon is the single place that sets the
 * buttons and the label and resubscribes the grid to the current page. Pressing Enter in the stock
 * box swaps the page for the one typed code.
 */
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form808 : FormChild
    {
        /// <summary>
        /// Start is the zero-based offset of the first item on the current page; ItemTo is the
        /// one-based position of its last item; Count is the page size.
        /// </summary>
        int Start;
        int Total;
        int ItemTo;
        int Count = 30;
        int Page = 1;
        int TotalPage;
        List<string> ListStock = new List<string>();
        public Form808()
        {
            this.InitializeComponent();
            // Replaces the data source set in the designer before the saved layout is applied.
            this.quote1.Data = CustomizedControl.Quote.EnumRequestFrom.AllSotock;
            var filepath = Program.LayoutsPath + Settings.Default.AllStock_FileSetting;
            if (System.IO.File.Exists(filepath))
            {
                this.quote1.QuoteLayout = filepath;
            }
            ColoringGridEx.Form806SetColor(this.quote1.GridEXQuote);
            FormChild.RemoveGridMenu(this.quote1.GridEXQuote);
        }

        private void frm808_Load(object sender, EventArgs e)
        {
            this.cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
            ListStock.Clear();
            S21DSet.StockRow[] dr = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockType='RG'");
            foreach (S21DSet.StockRow row in dr)
                ListStock.Add(row.StockID);
            //Buat Perhitungan Paging
            this.Total = dr.Length;
            this.Start = 0;
            this.ItemTo = 0;
            this.Page = 1;
            // Rounds up: 65 stocks give 65 / 30 = 2 plus 1 for the remainder, so 3 pages.
            this.TotalPage = (this.Total / this.Count);
            this.TotalPage += (this.Total % this.Count) > 0 ? 1 : 0;
            EnableButon();
            // Unsubscribed in frm808_FormClosed so the closed form stops being recoloured.
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form806SetColor(this.quote1.GridEXQuote);
        }

        private void frm808_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            this.ListStock.Clear();
            this.quote1.DestroyEvents();
        }
        private void frm808_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        #region All Function
        private void btnFirst_Click(object sender, EventArgs e)
        {
            this.Start = 0;
            this.Page = 1;
            EnableButon();
        }
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // On page 1 Start is 0, so it stays at 0 instead of going negative.
            if (this.Start >= 1)
            {
                this.Start -= this.Count;
            }
            else
            {
                this.Start = 0;
            }
            this.Page--;
            EnableButon();
        }

        private void EnableButon()
        {
            if (this.Page <= 1)
            {
                this.btnFirst.Enabled = false;
                this.btnPrev.Enabled = false;
            }
            else
            {
                this.btnFirst.Enabled = true;
                this.btnPrev.Enabled = true;
            }
            // Disables Next and Last on the last page, and also when TotalPage is 0.
            if (this.Page >= this.TotalPage)
            {
                this.btnNext.Enabled = false;
                this.btnLast.Enabled = false;
            }
            else
            {
                this.btnNext.Enabled = true;
                this.btnLast.Enabled = true;
            }
            this.ItemTo = this.Count + this.Start;
            // Trims the last page to the leftover items: with 65 stocks, page 3 gives 30 + 60 =
            // 90, minus (30 - 5) = 65.
            if (this.Page >= this.TotalPage && (this.Total % this.Count) > 0)
            {
                this.ItemTo -= (this.Count - (this.Total % this.Count));
            }
            this.lblPage.Text = "Page " + this.Page.ToString() + " of " +
               this.TotalPage.ToString("N0") + ", item " +
                Int64.Parse((Start + 1).ToString()).ToString("N0") + " to " +
               System.Int64.Parse(ItemTo.ToString()).ToString("N0") + " of " +
               (Int64.Parse(Total.ToString())).ToString("N0");

            // Drops the previous page's subscriptions before adding the new ones.
            this.quote1.DeinterestingClearList();
            int NoUrut = 0;
            foreach (var kode in ListStock)
            {
                NoUrut++;
                // Subscribes only positions Start+1 through ItemTo, e.g. 61 to 65 on page 3.
                if (NoUrut > Start && NoUrut <= ItemTo)
                {
                    this.quote1.Interesting(kode);
                }
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Start += this.Count;
            this.Page++;
            EnableButon();

        }
        private void btnLast_Click(object sender, EventArgs e)
        {
            // Last page offset, e.g. (3 - 1) * 30 = 60; Math.Max keeps it at 0 when TotalPage is
            // 0.
            this.Start = Math.Max(0, (this.TotalPage - 1) * this.Count);
            this.Page = this.TotalPage;
            EnableButon();
        }

        private void btnPage_Click(object sender, EventArgs e)
        {
            // Clamps the entered page into 1..TotalPage before its text is parsed below.
            if (this.txtPage.Value > this.TotalPage)
            {
                this.txtPage.Value = this.TotalPage;
            }
            else if (this.txtPage.Value < 1)
            {
                this.txtPage.Value = 1;
            }
            var pg = Int32.Parse(this.txtPage.Text);
            this.Start = Math.Max(0, (pg - 1) * Count);
            this.Page = pg;
            EnableButon();
        }
        #endregion

        private void cboStockID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Clears the current page even when the box is empty; btnFirst_Click then rebuilds
                // page 1.
                this.quote1.DeinterestingClearList();

                if (string.IsNullOrEmpty(this.cboStockID.Text))
                {
                    btnFirst_Click(sender, e);
                    return;
                }
                // Shows only the typed code, with no check that it is in the stock list.
                this.quote1.Interesting(this.cboStockID.Text);
            }
        }
    }
}
