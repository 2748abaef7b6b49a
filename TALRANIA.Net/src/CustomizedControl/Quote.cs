using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Quote grid for a list of codes (favourite stocks, indices, currencies, all stocks). The
    /// codes in ListData are subscribed through Program.IqpInfoComm; a timer copies their rows from
    /// Program.DSetTALRANIA.Quote into a private data set that the grid is bound to, so the grid is
    /// only touched on the UI thread.
    /// </summary>
    public class Quote : UserControl
    {
        public enum EnumRequestFrom { FavStock, IDXIndex, AllSotock }

        private readonly S21DSet dsQuote = new S21DSet();
        private readonly BindingSource bsQuote = new BindingSource();
        private readonly Timer tmrTransferData = new Timer();
        private readonly List<string> subscribed = new List<string>();
        private bool dataChanged = true;
        public GridEXAdv GridEXQuote;

        public Quote()
        {
            GridEXQuote = new GridEXAdv();
            ((ISupportInitialize)GridEXQuote).BeginInit();
            GridEXQuote.Dock = DockStyle.Fill;
            GridEXQuote.Name = "GridEXQuote";
            bsQuote.DataSource = dsQuote.Quote;
            GridEXQuote.DataSource = bsQuote;
            ((ISupportInitialize)GridEXQuote).EndInit();
            Controls.Add(GridEXQuote);
            ListData = new List<string>();
            tmrTransferData.Interval = 500;
            tmrTransferData.Tick += tmrTransferData_Tick;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnumRequestFrom Data { get; set; }

        /// <summary>Codes shown, in order.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ListData { get; private set; }

        /// <summary>Loads the grid layout from this .gxl file.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string QuoteLayout
        {
            set
            {
                using (FileStream fs = new FileStream(value, FileMode.Open, FileAccess.Read))
                    GridEXQuote.GridEXObject.LoadLayoutFile(fs);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || Program.DSetTALRANIA == null)
                return;
            Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;
            tmrTransferData.Enabled = true;
        }

        /// <summary>Adds a code to the list and subscribes it.</summary>
        public void Interesting(string code)
        {
            if (string.IsNullOrEmpty(code))
                return;
            if (!ListData.Contains(code))
                ListData.Add(code);
            subscribe_data_quote();
        }

        /// <summary>Removes a code from the list and drops its subscription.</summary>
        public void Deinteresting(string code)
        {
            ListData.Remove(code);
            if (subscribed.Remove(code))
                Program.IqpInfoComm.DeinterestingOnQuote(code);
            dataChanged = true;
        }

        /// <summary>Drops every subscription and empties the list.</summary>
        public void DeinterestingClearList()
        {
            foreach (string code in subscribed)
                Program.IqpInfoComm.DeinterestingOnQuote(code);
            subscribed.Clear();
            ListData.Clear();
            dataChanged = true;
        }

        /// <summary>Subscribes every listed code not subscribed yet.</summary>
        public void subscribe_data_quote()
        {
            foreach (string code in ListData)
            {
                if (subscribed.Contains(code))
                    continue;
                subscribed.Add(code);
                Program.IqpInfoComm.InterestingOnQuote(code);
            }
            dataChanged = true;
        }

        public void DestroyEvents()
        {
            tmrTransferData.Enabled = false;
            tmrTransferData.Tick -= tmrTransferData_Tick;
            if (Program.DSetTALRANIA != null)
                Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
            foreach (string code in subscribed)
                Program.IqpInfoComm.DeinterestingOnQuote(code);
            subscribed.Clear();
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            dataChanged = true;
        }

        private void tmrTransferData_Tick(object sender, EventArgs e)
        {
            // Some windows write Program.DSetTALRANIA.Quote directly without an event, so the copy
            // also runs when the list of codes no longer matches the grid.
            if (!dataChanged && dsQuote.Quote.Count == ListData.Count)
                return;
            dataChanged = false;
            transfer_data_quote();
        }

        /// <summary>
        /// Brings the private Quote table in line with ListData: rows of codes no longer listed go,
        /// rows of listed codes are copied in or updated in place (so the selection stays).
        /// </summary>
        private void transfer_data_quote()
        {
            for (int i = dsQuote.Quote.Count - 1; i >= 0; i--)
                if (!ListData.Contains(dsQuote.Quote[i].Code))
                    dsQuote.Quote[i].Delete();
            foreach (string code in ListData.ToArray())
            {
                S21DSet.QuoteRow src = Program.DSetTALRANIA.Quote.FindByCode(code);
                if (src == null)
                    continue;
                S21DSet.QuoteRow dst = dsQuote.Quote.FindByCode(code);
                if (dst == null)
                    dsQuote.Quote.ImportRow(src);
                else
                    dst.ItemArray = src.ItemArray;
            }
            dsQuote.Quote.AcceptChanges();
        }
    }
}
