/*
 * Hosts a smart buy-order control whose stock id is set on each activation. It comes from a
 * Form600 that was active just before, or else from the shared clipboard's Symbol entry.
 * Deactivating and closing both reset the clipboard's Symbol, Order, Volume and Volume_Pending
 * entries to "", "RG", "0" and "0". Menu tag 9 runs the control's RG buy-add handler.
 */
using System;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form023 : FormChild, IFormHandleShortcut
    {
        public Form023()
        {
            InitializeComponent();

        }

        private void Form023_Load(object sender, EventArgs e)
        {

        }

        private void Form023_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderBuyArms1.DestroyEvents();

            // The reset comes after the control's events are released, so a form that reads the
            // shared clipboard next sees a blank symbol and the default order values.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");
        }

        private void Form023_Activated(object sender, EventArgs e)
        {
            var _value = Program.LastActiveForm;
            // The exact type comparison sends a subclass of Form600 to the clipboard branch.
            // LastActiveForm must be read here, before it is overwritten with this form at the
            // end.
            if (_value != null && _value.GetType() == typeof(Form600))
            {
                var _form600 = (Form600)_value;
                var _symbol = _form600.SelectedPrice;

                orderBuyArms1.StockId = _form600.StockId;
            }
            else
            {
                orderBuyArms1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Symbol);
            }

            // This runs after StockId is assigned, on every activation.
            orderBuyArms1.ClientIDChange();
            Program.LastActiveForm = this;
        }

        private void Form023_Deactivate(object sender, EventArgs e)
        {
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Symbol, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Order, "RG");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume, "0");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.Volume_Pending, "0");
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            switch (Program.GetTag(sender))
            {
                case 9:
                    orderBuyArms1.BtnAddOrderRGBuyClick(sender, e);
                    return true;

                default:
                    return false;
            }
        }
    }
}
