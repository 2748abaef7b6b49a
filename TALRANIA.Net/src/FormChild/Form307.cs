/*
 * Shows one Top 20 ranking chosen in the combo box and keeps live quote fields on its rows. A
 * change of selection runs getData, which clears both tables, sets the window title and requests
 * the ranking. The data set then raises OnTop20DataChanged, and the handler replaces the grid
 * rows, moves the quote interest from the old symbols to the new ones, sends one subscription
 * frame and starts a one-second timer. Each tick copies the newest quote values into the grid
 * through transfer_data_quote. The chosen index is kept as the caption of the layout's LastType
 * column, so it is saved on close and restored on the next Load.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.Net.S21Form.Form3xx;

namespace TALRANIA.Net.FormChild
{
    public partial class Form307 : FormChild
    {
        /// <summary>
        /// Holds the combo index as text, for example "5". It is empty until getData first runs,
        /// and it is written into the LastType caption on close.
        /// </summary>
        private string lastType = "";

        public Form307()
        {
            InitializeComponent();
        }
        private void Form307_Load(object sender, EventArgs e)
        {
            Program.DSetTALRANIA.OnTop20DataChanged += DSetTALRANIA_OnTop20DataChanged;
            // If the index changes, setting it raises SelectedIndexChanged, so getData already
            // runs here with index 0: the tables are cleared, lastType becomes "0", no request is
            // sent and the timer is stopped.
            cmbTop20.SelectedIndex = 0;
            bsTop20.DataSource = this.dsTop20Grid;

            // The layout file name comes from the application settings; FileMode.Open needs the
            // file to exist, or Load throws here.
            using (System.IO.FileStream streamWrite = new System.IO.FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.Top20_FileSetting, System.IO.FileMode.Open))
            {
                grdxTop20.GridEXObject.LoadLayoutFile(streamWrite);
            }

            string myValue = null;
            // A layout without a LastType column makes this lookup throw; the exception is
            // ignored, myValue stays null and no earlier choice is restored.
            try
            {
                myValue = grdxTop20.GridEXObject.RootTable.Columns["LastType"].Caption;
            }
            catch
            {
                // continue
            }
            if (!string.IsNullOrEmpty(myValue))
            {
                this.lastType = grdxTop20.GridEXObject.RootTable.Columns["LastType"].Caption;
                // The caption holds the saved index, for example "4". Setting the index to a
                // different value raises SelectedIndexChanged, which runs getData for that
                // ranking.
                cmbTop20.SelectedIndex = Convert.ToInt32(this.lastType);
                if (this.lastType != EnumTop20Type.T0_NONE.ToString()) /// 0=None
                {
                    cmbTop20.Text = this.lastType;
                    getData();
                }
            }
            // The grid is bound only after the layout and any restored choice are applied.
            grdxTop20.GridEXObject.DataSource = bsTop20;
        }

        private void Form307_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Index 0 is not written back, so after choosing None the saved layout keeps the
                // earlier ranking.
                if (this.lastType != "0")
                {
                    grdxTop20.GridEXObject.RootTable.Columns["LastType"].Caption = this.lastType;
                }
                // FileMode.Create truncates the file, so the saved layout fully replaces the old
                // one.
                System.IO.FileStream streamTemp = new System.IO.FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.Top20_FileSetting, System.IO.FileMode.Create);
                grdxTop20.GridEXObject.SaveLayoutFile(streamTemp);
                streamTemp.Close();
            }
            catch
            {
                // Continue
            }

            // Every symbol in the grid drops its quote interest, because the window no longer
            // shows them.
            for (int i = 0; i < dsTop20Grid.Top20.Rows.Count; i++)
            {
                Top20Grid.Top20Row row = (Top20Grid.Top20Row)this.dsTop20Grid.Top20.Rows[i];
                Program.IqpInfoComm.DeinterestingOnQuote(row.StockCode);
            }

            // 20141024: add for get back default top20 last choosen 
            try
            {
                using (System.IO.FileStream streamWrite = new System.IO.FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.Top20_FileSetting, System.IO.FileMode.Create))
                {
                    this.grdxTop20.GridEXObject.SaveLayoutFile(streamWrite);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // continue
            }
            catch (System.ArgumentException)
            {
                // continue
            }
            catch 
            {
                // Only a missing file or an argument error from the second save is ignored; any
                // other exception is thrown again from the close handler.
                throw;
            }
        }

        /// <summary>
        /// Copies quote fields for one symbol into its grid row. It returns false when either table
        /// has no row for the code, or when both rows carry the same ArrivalSequence; otherwise it
        /// returns true.
        /// </summary>
        private bool transfer_data_quote(string StockID)
        {
            // Find data quote stockID..
            DataRow[] rowsQuote;
            rowsQuote = Program.DSetTALRANIA.Quote.Select("Code='" + StockID + "'");

            // Find dataRow de-grid
            DataRow[] rowsTop20;
            rowsTop20 = this.dsTop20Grid.Top20.Select("StockCode='" + StockID + "'");

            if (rowsQuote == null || rowsQuote.Length == 0)
            {
                return false;
            }
            if (rowsTop20 == null || rowsTop20.Length == 0)
            {
                return false;
            }

            Top20Grid.Top20Row rowDe;
            S21DSet.QuoteRow rowQu;

            rowDe = (Top20Grid.Top20Row)rowsTop20[0];
            rowQu = (S21DSet.QuoteRow)rowsQuote[0];

            // check ArrivalSequence
            if (rowDe.ArrivalSequence == rowQu.ArrivalSequence)
            {
                return false;
            }

            // Each field has its own try block, so a failed conversion leaves only that field
            // unchanged and the copy goes on with the next one.
            try
            {
                rowDe.Volume = Convert.ToInt32(rowQu.TradableVolume);
            }
            catch  { }
            try
            {
                rowDe.Frequency = Convert.ToInt32(rowQu.TotalFrequency);
            }
            catch {}
            try 
            {
                rowDe.LastPrice = Convert.ToInt32(rowQu.LastTradedPrice);
            }
            catch { }
            try 
            {
                rowDe.ClosePrice = Convert.ToInt32(rowQu.ClosePrice);
            }
            catch { }
            try 
            {
                rowDe.AveragePrice = Convert.ToDouble(rowQu.AveragePrice);
            }
            catch { }
            try 
            {
                // Change is taken from the values just copied: last 1050 and close 1000 give 50.
                rowDe.Change = rowDe.LastPrice - rowDe.ClosePrice;
            }
            catch { }
            try
            {
                // Value is average price times volume, truncated to a long: 1025.5 × 200 gives
                // 205100.
                rowDe.Value = (long)(rowDe.AveragePrice * rowDe.Volume);
            }
            catch {}

            // AcceptChanges marks the edited row as unchanged in the grid's table.
            this.dsTop20Grid.Top20.AcceptChanges();

            return true;
        }

        /// <summary>
        /// Raised when a new ranking arrives. It releases the old symbols, rebuilds the grid rows
        /// from the ranking's rows, then subscribes quote fields for the new symbols.
        /// </summary>
        private void DSetTALRANIA_OnTop20DataChanged(object sender, Top20EventArgs e)
        {
            // Lists of another ranking (asked for by the Top 20 windows) are not this window's.
            if (e.Top20DataRows.Length == 0 || e.Top20DataRows[0].Top20Type != Convert.ToChar(64 + cmbTop20.SelectedIndex).ToString())
                return;
            // The old symbols drop their interest before Clear, because after Clear their codes
            // are gone.
            for (int i = 0; i < dsTop20Grid.Top20.Rows.Count; i++)
            {
                Top20Grid.Top20Row row = (Top20Grid.Top20Row)this.dsTop20Grid.Top20.Rows[i];
                Program.IqpInfoComm.DeinterestingOnQuote(row.StockCode);
            }
            dsTop20Grid.Top20.Clear();

			for (int i = 0; i < e.Top20DataRows.Length; i++)
            {
				Top20Grid.Top20Row newRow = dsTop20Grid.Top20.NewTop20Row();
                S21DSet.Top20Row row = e.Top20DataRows[i];
                // Only Rank and StockCode come from the ranking; the price fields are filled from
                // the quote table by transfer_data_quote.
                newRow.Rank = row.Rank;
                newRow.StockCode = row.StockCode;
                dsTop20Grid.Top20.AddTop20Row(newRow);
			}

			// One frame lists the quote fields that are needed for each symbol. The symbols are
			// added in the loop below, and the frame is sent once after it.
			SubscribtionFrameData subFrame;
			subFrame = new SubscribtionFrameData();
			subFrame.Clear();
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_StockCode);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_StockName);
            subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_Status);
                subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_AveragePrice);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_TradableVolume);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_TotalFrequency);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_LastTradedPrice);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_ClosePrice);
			subFrame.SubscribeField(EnumQuoteFieldIdCode.Quote_ArrivalSequence);

            for (int i = 0; i < dsTop20Grid.Top20.Rows.Count; i++)
            {
                Top20Grid.Top20Row row = (Top20Grid.Top20Row)this.dsTop20Grid.Top20.Rows[i];
                Program.IqpInfoComm.InterestingOnQuote(row.StockCode);
                subFrame.SubscribeStock(row.StockCode);
                // The quote values already held are copied at once, so the rows show prices before
                // the first timer tick.
                this.transfer_data_quote(row.StockCode);
            }

            IqpProtocolFraming framing = Program.IqpInfoComm.IQPlusFraming;
            // The frame text is encoded as UTF-8 bytes and sent on the IQP connection.
            Program.AllComm.SendDataIqp(Encoding.UTF8.GetBytes(framing.CreateFrame(subFrame)));
            // The timer is started only here, after the rows for the new ranking exist; it ticks
            // every 1000 ms.
            timerUpdate.Interval = 1000;
            timerUpdate.Enabled = true;
        }

        /// <summary>
        /// Starts a new ranking. It records the index in lastType, clears the shared Top20 table
        /// and the grid table, sets the title and asks for the data.
        /// </summary>
        private void getData()
        {
            EnumTop20Type enumType = EnumTop20Type.T0_NONE;
            this.lastType = cmbTop20.SelectedIndex.ToString();
            Program.DSetTALRANIA.Top20.Clear();
            this.dsTop20Grid.Top20.Clear();
            // Index 0, or any index outside 1 to 17, keeps T0_NONE and leaves the window title as
            // it was.
            switch (cmbTop20.SelectedIndex)
            {
                case 1:
                    enumType = EnumTop20Type.T1_VOLUME_RG;
                    this.Text = "Top 20 Volume (Regular)";
                    break;
                case 2:
                    enumType = EnumTop20Type.T2_VALUE_RG;
                    this.Text = "Top 20 Value (Regular)";
                    break;
                case 3:
                    enumType = EnumTop20Type.T3_FREQUENCY_RG;
                    this.Text = "Top 20 Active (Regular)";
                    break;
                case 4:
                    enumType = EnumTop20Type.T4_GAINER_RG;
                    this.Text = "Top 20 Gainer (Regular)";
                    break;
                case 5:
                    enumType = EnumTop20Type.T5_LOSER_RG;
                    this.Text = "Top 20 Loser (Regular)";
                    break;
                case 6:
                    enumType = EnumTop20Type.T6_PGAINER_RG;
                    this.Text = "Top 20 Percentage Gainer (Regular)";
                    break;
                case 7:
                    enumType = EnumTop20Type.T7_PLOSER_RG;
                    this.Text = "Top 20 Percentage Loser (Regular)";
                    break;
                case 8:
                    enumType = EnumTop20Type.T8_VOLUME_NON_RG;
                    this.Text = "Top 20 Volume (Non Regular)";
                    break;
                case 9:
                    enumType = EnumTop20Type.T9_VALUE_NON_RG;
                    this.Text = "Top 20 Value (Non Regular)";
                    break;
                case 10:
                    enumType = EnumTop20Type.T10_FREQUENCY_NON_RG;
                    this.Text = "Top 20 Active (Non Regular)";
                    break;
                case 11:
                    enumType = EnumTop20Type.T11_GAINER_NON_RG;
                    this.Text = "Top 20 Gainer (Non Regular)";
                    break;
                case 12:
                    enumType = EnumTop20Type.T12_LOSER_NON_RG;
                    this.Text = "Top 20 Loser (Non Regular)";
                    break;
                case 13:
                    enumType = EnumTop20Type.T13_PGAINER_NON_RG;
                    this.Text = "Top 20 Percentage Gainer (Non Regular)";
                    break;
                case 14:
                    enumType = EnumTop20Type.T14_PLOSER_NON_RG;
                    this.Text = "Top 20 Percentage Loser (Non Regular)";
                    break;
                case 15:
                    enumType = EnumTop20Type.T15_VOLUME_BROKER;
                    this.Text = "Top 20 Volume Broker";
                    break;
                case 16:
                    enumType = EnumTop20Type.T16_VALUE_BROKER;
                    this.Text = "Top 20 Value Broker";
                    break;
                case 17:
                    enumType = EnumTop20Type.T17_AMOUNT_BROKER;
                    this.Text = "Top 20 Amount Broker";
                    break;
            }

            // No request is sent for None, so the grid stays empty.
            if (enumType != EnumTop20Type.T0_NONE)
            {
                Program.IqpInfoComm.RequestTop20Data(enumType);
            }

            // The timer stays off until the new ranking's data arrives and
            // DSetTALRANIA_OnTop20DataChanged turns it on again.
            timerUpdate.Enabled = false;
        }
        
        private void cmbTop20_SelectedIndexChanged(object sender, EventArgs e)
        {
            getData();                              
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Each tick checks every grid row; rows whose quote has no new ArrivalSequence are
            // left as they are.
            for (int i = 0; i < dsTop20Grid.Top20.Rows.Count; i++)
            {
                Top20Grid.Top20Row row = (Top20Grid.Top20Row)this.dsTop20Grid.Top20.Rows[i];                
                this.transfer_data_quote(row.StockCode);
            }
        }        
    }
}
