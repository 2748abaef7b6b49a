using System;
using System.Globalization;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Full-size sell ticket (Form010): an OrderSellMini beside the order book of its stock.
    /// </summary>
    public class OrderSell : OrderEntryHost
    {
        private readonly OrderSellMini ticket;
        private readonly OrderBook book;

        public OrderSell() : this(new OrderSellMini(), NewOrderBook()) { }

        private OrderSell(OrderSellMini ticket, OrderBook book) : base(ticket, book)
        {
            this.ticket = ticket;
            this.book = book;
            ticket.cboclientIDS = cboClientID;
            ticket.OnStockIDChange += (s, e) => book.StockCode = ticket.StockId;
            // OrderSellMini raises OnSellSendClick without a null check, so it needs a listener.
            ticket.OnSellSendClick += (s, e) => { };
        }

        /// <summary>
        /// A positive best bid becomes the ticket's price.
        /// </summary>
        public double StockBidPrice
        {
            set
            {
                if (value > 0)
                    ticket.Price = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            ticket.BtnAddOrderRGSellClick(sender, e);
        }

        public void DestroyEvents()
        {
            ticket.DestroyEvents();
            book.DestroyEvents();
        }
    }
}
