/*
 * Shows regional exchange rates in a quote grid refreshed by polling. On load, and then every ten
 * seconds, a POST asks the intraday server's RegionalCurrency endpoint for entries of type CUR.
 * The Result callback rebuilds the quote control's code list and inserts or updates each currency
 * in the shared Quote table. Closing stops the timer and releases the quote control's events.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.IO;
using TALRANIA.Net.Properties;
using Newtonsoft.Json;
using TALRANIA.Net.Data;


namespace TALRANIA.Net.FormChild
{
    public partial class Form802 : FormChild
    {
        /// <summary>
        /// Polling timer created in code rather than in the designer; frm802_FormClosed disables
        /// it.
        /// </summary>
        Timer tmr = new Timer();
        public Form802()
        {
            InitializeComponent();
        }

        private void frm802_Load(object sender, EventArgs e)
        {
            string customfilename = Program.LayoutsPath + "Forex.gxl";
            if (File.Exists(customfilename))
            {
                this.quote1.QuoteLayout = customfilename;
            }

            // Requests once immediately, so the grid fills without waiting for the first
            // ten-second tick.
            RequestData();
            tmr.Interval = 10000; // every 10sec
            tmr.Tick += new EventHandler(tmr_Tick);
            tmr.Enabled = true;
        }

        void tmr_Tick(object sender, EventArgs e)
        {
            RequestData();
        }

        private void RequestData()
        {
            // Errors raised while starting the request are swallowed; the next tick tries again.
            try
            {
                string json = "{\"Type\": \"CUR\"}";
               
                Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]> state = new Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]>();
                state.StartRequestJson(Program.ServerIntraday + "RegionalCurrency", Result, "POST", json);
            }
            catch
            {
            
            }     
        }

        /// <summary>
        /// Running arrival counter shared by all currencies; each insert or update stamps the next
        /// value into ArrivalSequence, so later responses get higher numbers. Example: three
        /// currencies get 1, 2 and 3 on the first poll and 4, 5 and 6 on the second.
        /// </summary>
        private double cnt = 1;
        /// <summary>
        /// A null response leaves the current list and quotes untouched. Otherwise ListData is
        /// cleared and refilled, so a currency missing from the response drops out of the list
        /// while its Quote row remains.
        /// </summary>
        private void Result(Intraday.RegionalCurrency[] dt)
        {
            if (dt == null)
            {
                return;
            }
            quote1.ListData.Clear();

            for (int i = 0; i < dt.Length; i++)
			{
                if (dt[i].Type.ToUpper() == "CUR")
                {
                    quote1.ListData.Add(dt[i].Code);
                    TALRANIA.Net.Data.S21DSet.QuoteRow quoteobj = Program.DSetTALRANIA.Quote.FindByCode(dt[i].Code);
                    // New rows also get a Name; existing rows keep their Name, and only the prices
                    // and the sequence change.
                    if (quoteobj == null)
                    {
                        quoteobj = Program.DSetTALRANIA.Quote.NewQuoteRow();
                        quoteobj.Code = dt[i].Code;
                        quoteobj.Name = dt[i].Name;
                        quoteobj.LastIndex = dt[i].Close;
                        quoteobj.IndexChange = dt[i].Change;
                        quoteobj.PercentageChange = dt[i].PercentageChange;
                        quoteobj.OpenIndex = dt[i].Open;
                        quoteobj.HighIndex = dt[i].High;
                        quoteobj.LowIndex = dt[i].Low;
                        quoteobj.ArrivalSequence = (int)cnt++;
                        Program.DSetTALRANIA.Quote.AddQuoteRow(quoteobj);
                    }
                    else
                    {
                        quoteobj.LastIndex = dt[i].Close;
                        quoteobj.IndexChange = dt[i].Change;
                        quoteobj.PercentageChange = dt[i].PercentageChange;
                        quoteobj.OpenIndex = dt[i].Open;
                        quoteobj.HighIndex = dt[i].High;
                        quoteobj.LowIndex = dt[i].Low;
                        quoteobj.ArrivalSequence = (int)cnt++;
                        // AcceptChanges applies to the whole Quote table, committing every pending
                        // change in it, not just this row.
                        Program.DSetTALRANIA.Quote.AcceptChanges();
                    }
                }
			}
        }
        private void frm802_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmr.Enabled = false;
            quote1.DestroyEvents();
        }

        private void frm802_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
    }
}
