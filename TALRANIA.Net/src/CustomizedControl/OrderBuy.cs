using System;
using System.Globalization;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Full-size buy ticket (Form009): an OrderBuyMini beside the order book of its stock.
    /// </summary>
    public class OrderBuy : OrderEntryHost
    {
        private readonly OrderBuyMini ticket;
        private readonly OrderBook book;

        public OrderBuy() : this(new OrderBuyMini(), NewOrderBook()) { }

        private OrderBuy(OrderBuyMini ticket, OrderBook book) : base(ticket, book)
        {
            this.ticket = ticket;
            this.book = book;
            ticket.cboclientID = cboClientID;
            ticket.OnStockIDChange += (s, e) => book.StockCode = ticket.StockId;
        }

        /// <summary>
        /// A positive best offer becomes the ticket's price.
        /// </summary>
        public double StockOfferPrice
        {
            set
            {
                if (value > 0)
                    ticket.Price = value.ToString(CultureInfo.InvariantCulture);
            }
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
