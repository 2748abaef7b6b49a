/*
 * Hosts a smart sell-order control. Each activation takes the stock id from a Form600 that was
 * active just before, or else from the shared clipboard's Symbol, and then marks this form as last
 * active. Deactivating and closing reset the clipboard's Symbol, Order, Volume and Volume_Pending
 * to "", "RG", "0" and "0". Menu tag 10 runs the control's RG sell-add handler.
 */
using System;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form024 : FormChild, IFormHandleShortcut
    {
        public Form024()
        {
            InitializeComponent();
        }

        private void Form024_Load(object sender, EventArgs e)
        {

        }

        private void Form024_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderSellArms1.DestroyEvents();

            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");
        }

        private void Form024_Activated(object sender, EventArgs e)
        {
            var _value = Program.LastActiveForm;
            // GetType equality matches Form600 only, not derived types. The check must run before
            // LastActiveForm is set to this form at the end of the handler.
            if (_value != null && _value.GetType() == typeof(Form600))
            {
                var _form600 = (Form600)_value;
                var _symbol = _form600.SelectedPrice;

                orderSellArms1.StockId = _form600.StockId;
            }
            else
            {
                orderSellArms1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Symbol);
            }

            Program.LastActiveForm = this;
        }

        private void Form024_Deactivate(object sender, EventArgs e)
        {
            // Symbol is cleared here, so a later activation that does not follow a Form600 reads
            // "" unless something else sets the clipboard in between.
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
                    orderSellArms1.BtnAddOrderRGSellClick(sender, e);
                    return true;

                default:
                    return false;
            }
        }

        private void orderSellArms1_Load(object sender, EventArgs e)
        {

        }
    }
}
