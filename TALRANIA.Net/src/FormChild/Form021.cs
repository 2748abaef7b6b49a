/*
 * Hosts an order-withdraw control and passes menu shortcut tag 21 to its withdraw button handler;
 * any other tag returns false.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public partial class Form021 : FormChild,IFormHandleShortcut
    {
        public Form021()
        {
            InitializeComponent();
        }

        private void frm021_Load(object sender, EventArgs e)
        {
            // This is set only on Load, not on activation, so switching back to this form later
            // does not update LastActiveForm.
            Program.LastActiveForm = this;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            switch (Program.GetTag(sender))
            {
                case 21:
                    orderWithdraw1.BtnWithdrawClick(sender, e);
                    return true;

                default:
                    return false;
            }
        }
    }
}
