/*
 * Joins a sell ticket and a holdings grid under the host's client combo. The same combo is handed
 * to the ticket, and it drives the grid's filter. On load, the grid is bound to the data set's
 * Client_Stock table and narrowed to the chosen client. Each later change of client narrows it
 * again. A click on a record row writes that row's stock into the ticket. The ticket's send click
 * is raised again from this control.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Sell from the portfolio (Form025): an OrderSellMini beside the selected client's holdings;
    /// a click on a holding puts its stock into the ticket. OnSellSendClick is passed on.
    /// </summary>
    public class OrderSellPortfolio : OrderEntryHost
    {
        private readonly OrderSellMini ticket;
        private readonly GridEXAdv grdPortfolio;
        private readonly BindingSource bsClientStock = new BindingSource();

        public event EventHandler<EventArgs> OnSellSendClick;

        public OrderSellPortfolio() : this(new OrderSellMini(), new GridEXAdv()) { }

        private OrderSellPortfolio(OrderSellMini ticket, GridEXAdv grid) : base(ticket, grid)
        {
            this.ticket = ticket;
            grdPortfolio = grid;
            grdPortfolio.Name = "grdPortfolio";
            ticket.cboclientIDS = cboClientID;
            // The ticket's send event is raised again with this control as the sender. Listeners
            // of OnSellSendClick are optional.
            ticket.OnSellSendClick += (s, e) => { if (OnSellSendClick != null) OnSellSendClick(this, e); };
            cboClientID.SelectedIndexChanged += (s, e) => FilterClient();
            grdPortfolio.Click += grdPortfolio_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || Program.DSetTALRANIA == null)
                return;
            bsClientStock.DataSource = Program.DSetTALRANIA.Client_Stock;
            grdPortfolio.DataSource = bsClientStock;
            FilterClient();
        }

        private void FilterClient()
        {
            // Single quotes in the client id are doubled for the filter expression, so A'B becomes
            // ClientID = 'A''B'.
            bsClientStock.Filter = "ClientID = '" + cboClientID.Text.Replace("'", "''") + "'";
        }

        private void grdPortfolio_Click(object sender, EventArgs e)
        {
            GridEXRow row = grdPortfolio.GridEXObject.GetRow();
            // Clicks on anything but a data row, such as a header or group row, leave the ticket
            // as it is.
            if (row == null || row.RowType != RowType.Record)
                return;
            ticket.StockId = row.Cells["StockID"].Value.ToString();
        }

        public string Price
        {
            get { return ticket.Price; }
            set { ticket.Price = value; }
        }

        public string StockId
        {
            get { return ticket.StockId; }
            set { ticket.StockId = value; }
        }

        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            ticket.BtnAddOrderRGSellClick(sender, e);
        }

        /// <summary>
        /// Only the ticket is unhooked, because the grid here holds no data-set events.
        /// </summary>
        public void DestroyEvents()
        {
            ticket.DestroyEvents();
        }
    }
}
