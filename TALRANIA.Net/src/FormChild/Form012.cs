/*
 * Hosts an order-amend-sell control, filtered to the order id that Program holds when the form
 * loads. Each activation records this form as the last active one, and menu shortcut tag 11 is
 * passed to the control's amend button handler.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public partial class Form012 : FormChild, IFormHandleShortcut
    {
        public Form012()
        {
            InitializeComponent();
        }

        private void Form012_Load(object sender, EventArgs e)
        {
            // Program.OrderId is read only here at load, so a later change to it does not refilter
            // an already open form.
            orderAmmendSell1.SetFilterCondition(Program.OrderId);
        }

        private void Form012_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the control's event hookups when the form closes.
            orderAmmendSell1.DestroyEvents();
        }

        private void Form012_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// The empty override does not call base.OnClosing, so the Closing event is not raised for
        /// this form.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            switch (Program.GetTag(sender))
            {
                case 11:
                    orderAmmendSell1.BtnAmmendSClick(sender, e);
                    return true;

                default:
                    return false;
            }
        }
    }
}
