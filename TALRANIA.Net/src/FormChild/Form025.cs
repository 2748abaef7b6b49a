/*
 * Hosts a portfolio sell-order control and closes the form as soon as the control raises its
 * sell-send event. Each activation takes the stock id from a Form600 that was active just before,
 * or from the shared clipboard's Symbol. Deactivating and closing reset the clipboard entries, and
 * menu tag 10 runs the control's RG sell-add handler.
 */
using System;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form025 : FormChild, IFormHandleShortcut
    {
        public Form025()
        {
            InitializeComponent();

        }

        private void Form025_Load(object sender, EventArgs e)
        {

            // The handler is attached in Load and removed in FormClosed, so it stays attached only
            // while the form is open.
            orderSellPortfolio1.OnSellSendClick += OrderSellPortfolio1_OnSellSendClick;
        }

        private void OrderSellPortfolio1_OnSellSendClick(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which clears the clipboard and detaches this handler.
            this.Close();
        }

        private void Form025_FormClosed(object sender, FormClosedEventArgs e)
        {            
            orderSellPortfolio1.DestroyEvents();
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");

            // The handler is detached after the clipboard reset, as the last step of closing.
            orderSellPortfolio1.OnSellSendClick -= OrderSellPortfolio1_OnSellSendClick;
        }

        private void Form025_Activated(object sender, EventArgs e)
        {
            var _value = Program.LastActiveForm;
            // This is an exact type test. LastActiveForm still holds the previous form here,
            // because it is replaced with this form only at the end.
            if (_value != null && _value.GetType() == typeof(Form600))
            {
                var _form600 = (Form600)_value;
                var _symbol = _form600.SelectedPrice;

                orderSellPortfolio1.StockId = _form600.StockId;
            }
            else
            {
                orderSellPortfolio1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Symbol);
            }

            Program.LastActiveForm = this;
        }

        private void Form025_Deactivate(object sender, EventArgs e)
        {
            // Uses the same reset values as on close: a blank symbol, order "RG" and volumes "0".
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
                    orderSellPortfolio1.BtnAddOrderRGSellClick(sender, e);
                    return true;

                default: 
                        return false; 
            }
        }
    }
}
