/*
 * Shows one regular stock's fundamental figures (balance sheet, income statement, per-share data,
 * ratios and cash flow) in a Janus grid whose layout is loaded from a file. The top panel picks
 * the stock, the period mode (quarter or year) and the period. Every change to these, and the
 * Refresh button, goes through Request, which sends a code:year:quarter key and hands the decoded
 * records to Result. Result makes one row per record for up to four records, then transposes the
 * table so fields become rows and periods become columns. It also sets the captions, visibility
 * and widths of the grid's four period columns. Stock changes are exchanged with the main form in
 * both directions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALRANIA.Net.Data;
using static TALRANIA.Net.Intraday;
using TALRANIA.Net.CustomizedControl;



namespace TALRANIA.Net.FormChild
{
    public partial class Form830 : FormChild
    {

        public Form830()
        {
            InitializeComponent();
            ShowLink = true;

            // The grid's columns, including period columns 1 to 4 that Result captions and
            // resizes, come from this layout file. FileMode.Open makes the constructor throw if
            // the file is missing.
            using (FileStream stream = new FileStream(Program.LayoutsPath + @"Fundamental.gxl", FileMode.Open, FileAccess.Read))
            {
                this.grdxFundamental.GridEXObject.LoadLayoutFile(stream);
            }

            ColoringGridEx.DefaultThemeGrid(grdxFundamental, true);
        }

        private void Form830_Activated(object sender, EventArgs e)
        {
            // CboStockID_SelectedIndexChanged checks this value before broadcasting a stock
            // change.
            Program.LastActiveForm = this;
        }

        private void Form830_Load(object sender, EventArgs e)
        {

            // Only stocks of type RG are listed, ordered by code. Both combo boxes are bound to
            // this one array, so they share a binding position, and picking a code also selects
            // its name.
            S21DSet.StockRow[] StockRow = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC");

            this.cboStockID.DisplayMember = "StockID";
            this.cboStockID.DisplayMember = "StockID";
            this.cboStockID.ValueMember = "StockID";
            this.cboStockID.DataSource = StockRow;

            this.cboStockName.DisplayMember = "StockName";
            this.cboStockName.ValueMember = "StockName";
            this.cboStockName.DataSource = StockRow;

            // Quarter mode is already checked in the designer, so this raises no CheckedChanged.
            // The year list starts hidden to match.
            rbQuarter.Checked = true;
            cboYears.Visible = false;
            DateTime today = DateTime.Now;
            int year = today.Year;

            // Adds six entries, from the current year back to five years earlier, newest first, so
            // index 0 is the current year.
            for (int i = year; i >= (year - 5); i--)
            {
                cboYears.Items.Add(i.ToString());
            }
            cboYears.SelectedIndex = 0;

            // Each entry ends with a space because Result appends the record's year to this text
            // for column captions. The entry's position plus one is the quarter number that gets
            // sent.
            this.cboQuarter.Items.AddRange(new object[] { "1st Quarter ", "2nd Quarter ", "3rd Quarter ", "4th Quarter " });
            // This is the last of the three selections Request needs. It is therefore the first
            // call that really sends a request: first stock, quarter 1, quarter mode.
            cboQuarter.SelectedIndex = 0;
            // Subscribed only once the lists are filled. Form830_FormClosed removes it again.
            Program.AppFrmMain.OnStockIDChange += this.AppFrmMain_OnStockIDChange;
        }

        private void Form830_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches from the main form's broadcasts so the closed form stops reacting to them.
            Program.AppFrmMain.OnStockIDChange -= this.AppFrmMain_OnStockIDChange;
        }

        private void CboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads for the new stock. The change is broadcast only when this form is the active
            // one, so a stock set from another form's broadcast while that form is active is not
            // sent back out.
            Request();
            if (Program.LastActiveForm == this)
            {
                Program.AppFrmMain.OnStockIDChangeInvoke(cboStockID.Text, this.LinkStock, this.Name, true);
            }

        }

        private void CboYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            Request();
        }

        private void CboQuarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            Request();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            Request();
        }

        private void RbYear_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radio buttons when the mode switches. Returning for the
            // button being unchecked means each switch sends just one request.
            if (rbYear.Checked == false)
            {
                return;
            }
            else
            {
                // Year mode shows the year list where the quarter list was.
                this.cboQuarter.Visible = false;
                this.cboYears.Visible = true;
                Request();
            }

        }

        private void RbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as RbYear_CheckedChanged: only the newly checked button acts.
            if (rbQuarter.Checked == false)
            {
                return;
            }
            else
            {
                this.cboQuarter.Visible = true;
                this.cboYears.Visible = false;
                Request();
            }
        }

        private void Request()
        {
            // All three lists need a selection. While Form830_Load fills them one at a time, the
            // earlier selection events stop here.
            if (cboStockID.SelectedIndex < 0 ||
                cboYears.SelectedIndex < 0 ||
                cboQuarter.SelectedIndex < 0)
            {
                return;
            }

            string code = cboStockID.Text;
            string years = cboYears.Text;
            // Combo position 0–3 becomes quarter 1–4.
            int quarter = cboQuarter.SelectedIndex + 1;

            // Only one part of the period is sent: year mode zeroes the quarter and quarter mode
            // zeroes the year. For example, AALI:0:2 asks for the second quarter and AALI:<year>:0
            // for a full year.
            if (rbYear.Checked == true)
            {
                quarter = 0;
            }

            if (rbQuarter.Checked == true)
            {
                years = "0";
            }

            HttpWebRequestState<Fundamental[]> req = new HttpWebRequestState<Fundamental[]>();


            string url = Program.Url + "Data/fd?isJSONStr=1&code=" + code + ":" + years + ":" + quarter.ToString();

            // Result receives the decoded Fundamental array and also handles a null or empty one.
            req.StartRequestJson(url, Result, "GET", "");
        }

        private void Result(Fundamental[] dt)
        {
            // When there is no data, the grid is hidden and the previously bound rows and captions
            // stay as they were.
            if (dt == null || dt.Length == 0)
            {
                this.grdxFundamental.Visible = false;
                return;
            }
            else
            {
                if (this.grdxFundamental.Visible == false)
                {
                    this.grdxFundamental.Visible = true;
                }
            }

            // Adds one string column per displayed field, in display order. The section-heading
            // columns get an empty value in every row, so after transposing they show as label
            // rows with blank periods.
            DataTable receiveTable = new DataTable();
            receiveTable.Columns.Add("Summary of Balance Sheet", typeof(string));
            receiveTable.Columns.Add("Receivables", typeof(string));
            receiveTable.Columns.Add("Inventories", typeof(string));
            receiveTable.Columns.Add("Current Assets", typeof(string));
            receiveTable.Columns.Add("Fixed Assets", typeof(string));
            receiveTable.Columns.Add("Other Assets", typeof(string));
            receiveTable.Columns.Add("Total Assets", typeof(string));
            receiveTable.Columns.Add("Current Liabilities", typeof(string));
            receiveTable.Columns.Add("Longterm Liabilities", typeof(string));
            receiveTable.Columns.Add("Total Liabilities", typeof(string));
            receiveTable.Columns.Add("Authorized", typeof(string));
            receiveTable.Columns.Add("Paid-up Capital", typeof(string));
            receiveTable.Columns.Add("Par Value A", typeof(string));
            receiveTable.Columns.Add("Par Value B", typeof(string));
            receiveTable.Columns.Add("Par Value C", typeof(string));
            receiveTable.Columns.Add("Par Value D", typeof(string));
            receiveTable.Columns.Add("Paid-up Capital Shares", typeof(string));
            receiveTable.Columns.Add("Retained Earnings", typeof(string));
            receiveTable.Columns.Add("Total Equity", typeof(string));
            receiveTable.Columns.Add("Minority Interest", typeof(string));
            receiveTable.Columns.Add("Summary of Income Statement", typeof(string));
            receiveTable.Columns.Add("Total Sales", typeof(string));
            receiveTable.Columns.Add("Cost of Good Sold", typeof(string));
            receiveTable.Columns.Add("Gross Profit", typeof(string));
            receiveTable.Columns.Add("Operating Profit", typeof(string));
            receiveTable.Columns.Add("Other Income", typeof(string));
            receiveTable.Columns.Add("Earning Before Tax", typeof(string));
            receiveTable.Columns.Add("Tax", typeof(string));
            receiveTable.Columns.Add("Net Income", typeof(string));
            receiveTable.Columns.Add("Closing Price", typeof(string));
            receiveTable.Columns.Add("Per Share Data (Rp)", typeof(string));
            receiveTable.Columns.Add("EPS", typeof(string));
            receiveTable.Columns.Add("Book Value", typeof(string));
            receiveTable.Columns.Add("Price Earning Ratio", typeof(string));
            receiveTable.Columns.Add("Price Book Ratio", typeof(string));
            receiveTable.Columns.Add("Financial Ratios", typeof(string));
            receiveTable.Columns.Add("Debt Equity Ratio (X)", typeof(string));
            receiveTable.Columns.Add("ROA (%)", typeof(string));
            receiveTable.Columns.Add("ROE (%)", typeof(string));
            receiveTable.Columns.Add("NPM (%)", typeof(string));
            receiveTable.Columns.Add("OPM (%)", typeof(string));
            receiveTable.Columns.Add("Cash Flow", typeof(string));
            receiveTable.Columns.Add("CF from Operating Activities", typeof(string));
            receiveTable.Columns.Add("CF from Investing Activities", typeof(string));
            receiveTable.Columns.Add("CF from Financing Activities", typeof(string));
            receiveTable.Columns.Add("Net Increase in Cash & Cash Equivalent", typeof(string));
            receiveTable.Columns.Add("Cash & Cash Equivalent Begin of The Year", typeof(string));
            receiveTable.Columns.Add("Cash & Cash Equivalent End of The Year", typeof(string));



            // Uses at most four records (indices 3 down to 0), one per grid period column 1–4.
            // Rows are added from the highest index down, so after transposing, record i lands in
            // column dt.Length - i. With two records, i=3 and i=2 hide grid columns 4 and 3,
            // record 1 fills column 1 and record 0 fills column 2.
            for (int i = 3; i >= 0; i--)
            {


                if (i >= dt.Length)
                {
                    this.grdxFundamental.GridEXObject.RootTable.Columns[i + 1].Visible = false;
                    continue;
                }
                else
                {
                    this.grdxFundamental.GridEXObject.RootTable.Columns[dt.Length - i].Visible = true;

                    // In quarter mode every column is captioned with the chosen quarter text plus
                    // the record's year. Year mode uses each record's own quarter through
                    // CaptionQuarter, e.g. "2nd Quarter " followed by the year.
                    if(rbQuarter.Checked == true)
                    {
                        grdxFundamental.GridEXObject.RootTable.Columns[dt.Length - i].Caption = cboQuarter.Text + dt[i].Year.ToString();
                    }
                    else if (rbYear.Checked == true)
                    {
                        grdxFundamental.GridEXObject.RootTable.Columns[dt.Length - i].Caption = CaptionQuarter(dt[i].Quarter) + dt[i].Year.ToString();
                    }
                    
                }


                // Values are formatted in the current culture: N0 for amounts, N2 or N3 for
                // prices, per-share figures and ratios. The empty strings fill the heading
                // columns.
                receiveTable.Rows.Add("",
                                         dt[i].Receivables.ToString("N0"),
                                         dt[i].Inventories.ToString("N0"),
                                         dt[i].CurrentAssets.ToString("N0"),
                                         dt[i].FixedAssets.ToString("N0"),
                                         dt[i].OtherAssets.ToString("N0"),
                                         dt[i].TotalAssets.ToString("N0"),
                                         dt[i].CurrentLiabilities.ToString("N0"),
                                         dt[i].LongTermLiabilities.ToString("N0"),
                                         dt[i].TotalLiabilities.ToString("N0"),
                                         dt[i].Authorized.ToString("N0"),
                                         dt[i].PaidupCap.ToString("N0"),
                                         dt[i].ParValueA.ToString("N0"),
                                         dt[i].ParValueB.ToString("N0"),
                                         dt[i].ParValueC.ToString("N0"),
                                         dt[i].ParValueD.ToString("N0"),
                                         dt[i].PaidupCapShares.ToString("N2"),
                                         dt[i].RetainedEarn.ToString("N0"),
                                         dt[i].TotalEquity.ToString("N0"),
                                         dt[i].MinInterest.ToString("N0"),
                                         "",
                                         dt[i].TotalSales.ToString("N0"),
                                         dt[i].CostGoodSold.ToString("N0"),
                                         dt[i].GrossProfit.ToString("N0"),
                                         dt[i].OperatingProfit.ToString("N0"),
                                         dt[i].OtherIncome.ToString("N0"),
                                         dt[i].EarningBeforeTax.ToString("N0"),
                                         dt[i].Tax.ToString("N0"),
                                         dt[i].NetIncome.ToString("N0"),
                                         dt[i].ClosePrice.ToString("N2"),
                                         "",
                                         dt[i].EPS.ToString("N2"),
                                         dt[i].BookValue.ToString("N2"),
                                         dt[i].PriceEarningRatio.ToString("N3"),
                                         dt[i].PriceBookValue.ToString("N3"),
                                         "",
                                         dt[i].DebtEquityRatio.ToString("N2"),
                                         dt[i].ROAPercent.ToString("N2"),
                                         dt[i].ROEPercent.ToString("N2"),
                                         dt[i].NPMPercent.ToString("N2"),
                                         dt[i].OPMPercent.ToString("N2"),
                                         "",
                                         dt[i].CFOperateActs.ToString("N0"),
                                         dt[i].CFInvestActs.ToString("N0"),
                                         dt[i].CFFinActs.ToString("N0"),
                                         dt[i].NetIncreaseCashAndCashEquivalent.ToString("N0"),
                                         dt[i].CashAndCashEquivalentBeginYear.ToString("N0"),
                                         dt[i].CashAndCashEquivalentEndYear.ToString("N0")
                                        );

            }

            // Fields become rows, the field names go into Column_0, and records fill Column_1
            // onward.
            DataTable newreceiveTable = GenerateTransposedTable(receiveTable);
            // The grid width left after column 1's current width is shared evenly by the record
            // count, e.g. (794 - 194) / 2 = 300 for two records. The guard above ensures dt.Length
            // is at least 1, so this never divides by zero.
            int width = (this.grdxFundamental.Width - this.grdxFundamental.GridEXObject.RootTable.Columns[1].Width) / dt.Length;
            this.grdxFundamental.GridEXObject.RootTable.Columns[1].Width = width;
            this.grdxFundamental.GridEXObject.RootTable.Columns[2].Width = width;
            this.grdxFundamental.GridEXObject.RootTable.Columns[3].Width = width;
            this.grdxFundamental.GridEXObject.RootTable.Columns[4].Width = width;
            
            // Replaces the previously bound table with the new transposed one.
            this.grdxFundamental.DataSource = newreceiveTable;
        }

        /// <summary>
        /// Maps quarter 1–4 to its ordinal; any other value yields " Quarter " with nothing in
        /// front. The trailing space separates the text from the year the caller appends.
        /// </summary>
        private string CaptionQuarter (int dt)
        {
            string content = "";
            if (dt == 1)
            {
                content = "1st";
            }else if (dt == 2)
                {
                content = "2nd";
            }
            else if (dt == 3)
            {
                content = "3rd";
            }
            else if (dt == 4)
            {
                content = "4th";
            }
            return content + " Quarter ";
        }

        /// <summary>
        /// Swaps rows and columns: the output has one more column than the input has rows. Column_0
        /// holds each input column name, Column_k holds input row k-1, and each input column
        /// becomes one output row. For example, 48 fields by 2 records gives 48 rows by 3 columns.
        /// Every value is copied as its ToString text.
        /// </summary>
        DataTable GenerateTransposedTable(DataTable inputTable)
        {
            DataTable outputTable = new DataTable();

            // Add columns by looping rows
            for (int i = 0; i <= inputTable.Rows.Count; i++)
            {
                outputTable.Columns.Add("Column_" + i);
            }

            // Add rows by looping columns        
            for (int rCount = 0; rCount <= inputTable.Columns.Count - 1; rCount++)
            {
                DataRow newRow = outputTable.NewRow();

                newRow[0] = inputTable.Columns[rCount].ColumnName.ToString();
                for (int cCount = 0; cCount <= inputTable.Rows.Count - 1; cCount++)
                {
                    string colValue = inputTable.Rows[cCount][rCount].ToString();
                    newRow[cCount + 1] = colValue;
                }
                outputTable.Rows.Add(newRow);
            }

            return outputTable;
        }

        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            // ChangeStock decides whether this form follows the broadcast. When the code matches a
            // listed stock, setting Text selects it, and its SelectedIndexChanged then runs
            // Request.
            if (Program.AppFrmMain.ChangeStock(cboStockID.Text, e.Code, this.Name, e.NameForm, this.LinkStock, e.Link))
            {
                cboStockID.Text = e.Code;
            }

        }


    }
}
