/*
 * Hosts a one-cancels-other sell control and closes the form once the control raises its sell-send
 * event. Each activation takes the stock id from a Form600 that was active just before, or else
 * from the shared clipboard's Symbol. Deactivating and closing reset the clipboard's Symbol,
 * Order, Volume and Volume_Pending to "", "RG", "0" and "0". Menu tag 10 runs the control's RG
 * sell-add handler.
 */
using System;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form026 : FormChild, IFormHandleShortcut
    {

        public Form026()
        {
            InitializeComponent();
        }

        private void Form026_Load(object sender, EventArgs e)
        {
            // The handler is attached in Load and removed again in FormClosed.
            orderSell_OCO1.OnSellSendClick += OrderSell_OCO1_OnSellSendClick;
        }

        private void OrderSell_OCO1_OnSellSendClick(object sender, EventArgs e)
        {
            // Close leads to FormClosed, where the control's events are released and this handler
            // is detached.
            this.Close();
        }

        private void Form026_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderSell_OCO1.DestroyEvents();
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");

            orderSell_OCO1.OnSellSendClick -= OrderSell_OCO1_OnSellSendClick;
        }

        private void Form026_Activated(object sender, EventArgs e)
        {
            var _value = Program.LastActiveForm;
            // Only a Form600 active just before this one, matched by exact type, supplies the
            // stock id. The read must come before LastActiveForm is set to this form below.
            if (_value != null && _value.GetType() == typeof(Form600))
            {
                var _form600 = (Form600)_value;
                var _symbol = _form600.SelectedPrice;

                orderSell_OCO1.StockId = _form600.StockId;
            }
            else
            {
                orderSell_OCO1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Symbol);
            }

            Program.LastActiveForm = this;
        }

        private void Form026_Deactivate(object sender, EventArgs e)
        {
            // Clearing Symbol here means a reactivation that does not come from a Form600 gets ""
            // unless the clipboard is set elsewhere meanwhile.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            switch (Program.GetTag(sender))
            {
                case 10:
                    orderSell_OCO1.BtnAddOrderRGSellClick(sender, e);
                    return true;

                default:
                    return false;
            }
        }
    }
}
