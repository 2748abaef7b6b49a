using System;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Smart buy order body (Form023): an OrderBuyMini beside the order book of its stock. The
    /// window sets the stock from the linked order book or the clipboard.
    /// </summary>
    public class OrderBuyArms : OrderEntryHost
    {
        private readonly OrderBuyMini ticket;
        private readonly OrderBook book;

        public OrderBuyArms() : this(new OrderBuyMini(), NewOrderBook()) { }

        private OrderBuyArms(OrderBuyMini ticket, OrderBook book) : base(ticket, book)
        {
            this.ticket = ticket;
            this.book = book;
            ticket.cboclientID = cboClientID;
            ticket.OnStockIDChange += (s, e) => book.StockCode = ticket.StockId;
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

        /// <summary>
        /// Asks again for the limit of the selected client.
        /// </summary>
        public void ClientIDChange()
        {
            ticket.ClientIDChange(cboClientID.Text);
        }

        public void BtnAddOrderRGBuyClick(object sender, EventArgs e)
        {
            ticket.BtnAddOrderRGBuyClick(sender, e);
        }

        public void DestroyEvents()
        {
            ticket.DestroyEvents();
            book.DestroyEvents();
        }
    }
}
