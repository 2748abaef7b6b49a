using System;
using System.IO;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Body shared by the full-size order windows: the client combo (bound to the client list,
    /// handed to the hosted ticket, which moves it into itself) with the ticket docked on the left
    /// and, when given, a panel such as the order book filling the rest.
    /// </summary>
    public abstract class OrderEntryHost : UserControl
    {
        protected readonly ComboBox cboClientID = new ComboBox();
        private readonly BindingSource bsClient = new BindingSource();

        protected OrderEntryHost(Control ticket, Control side)
        {
            cboClientID.DropDownStyle = ComboBoxStyle.DropDownList;
            cboClientID.Name = "cboClientID";
            if (side != null)
            {
                side.Dock = DockStyle.Fill;
                Controls.Add(side);
            }
            ticket.Dock = DockStyle.Left;
            ticket.Width = 261;
            Controls.Add(ticket);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && Program.DSetTALRANIA != null)
            {
                bsClient.DataSource = Program.DSetTALRANIA.Client;
                cboClientID.DataSource = bsClient;
                cboClientID.DisplayMember = "ClientID";
                // Setting SelectedIndex on an empty list would throw.
                if (cboClientID.Items.Count > Program.ClientIDSelectedIndex)
                    cboClientID.SelectedIndex = Program.ClientIDSelectedIndex;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// An order book that follows the ticket's stock, with the saved layout when there is one.
        /// </summary>
        protected static OrderBook NewOrderBook()
        {
            OrderBook book = new OrderBook();
            string layout = Program.LayoutsPath + "OrderBook.gxl";
            if (File.Exists(layout))
                book.OrderBookLayout = layout;
            return book;
        }
    }
}
