using System;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Smart sell order body (Form024): an OrderSellMini beside the order book of its stock.
    /// </summary>
    public class OrderSellArms : OrderEntryHost
    {
        private readonly OrderSellMini ticket;
        private readonly OrderBook book;

        public OrderSellArms() : this(new OrderSellMini(), NewOrderBook()) { }

        private OrderSellArms(OrderSellMini ticket, OrderBook book) : base(ticket, book)
        {
            this.ticket = ticket;
            this.book = book;
            ticket.cboclientIDS = cboClientID;
            ticket.OnStockIDChange += (s, e) => book.StockCode = ticket.StockId;
            // OrderSellMini raises OnSellSendClick without a null check, so it needs a listener.
            ticket.OnSellSendClick += (s, e) => { };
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

        public void DestroyEvents()
        {
            ticket.DestroyEvents();
            book.DestroyEvents();
        }
    }
}
