/*
 * Holds one message: its time, a note text and an order status string, all set by the constructor
 * and changeable later.
 */
using System;

namespace TALRANIA.Net
{
    public class Msg
    {
        public Msg(DateTime dateMsg, string note, string orderStatus)
        {
            this.DateMsg = dateMsg;
            this.Note = note;
            this.OrderStatus = orderStatus;
        }
        public DateTime DateMsg { get; set; }
        public string Note { get; set; }
        public string OrderStatus { get; set; }
    }
}
