using System;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Full-size withdraw body (Form021): an OrderWithdrawMini beside the list of open orders. It
    /// starts on the order chosen elsewhere (Program.OrderId); a click on the list chooses another.
    /// </summary>
    public class OrderWithdraw : OrderEntryHost
    {
        private readonly OrderWithdrawMini ticket;
        private readonly OrderListAll list;

        public OrderWithdraw() : this(new OrderWithdrawMini(), new OrderListAll()) { }

        private OrderWithdraw(OrderWithdrawMini ticket, OrderListAll list) : base(ticket, list)
        {
            this.ticket = ticket;
            this.list = list;
            list.OnGridClick += (s, e) => ticket.SetSelectedWithdraw(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.O06RefOrderID));
            ticket.OnWithdrawSendClick += (s, e) => ticket.clearTextData();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || Program.DSetTALRANIA == null)
                return;
            list.filterOrderList("O", "");
            ticket.SetSelectedWithdraw(Program.OrderId);
        }

        public void BtnWithdrawClick(object sender, EventArgs e)
        {
            ticket.btnWithdraw_Click(sender, e);
        }
    }
}
