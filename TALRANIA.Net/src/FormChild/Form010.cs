/*
 * Hosts an OrderSell control filling a fixed-size child window. Each activation records this form
 * in Program.LastActiveForm. Menu shortcuts tagged 10 are passed to the control's add-order
 * handler. The control's DestroyEvents is called when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public class Form010 : FormChild, IFormHandleShortcut
    {
        private System.ComponentModel.IContainer components;
        OrderSell orderSell1;
        public Form010()
        {
            InitializeComponent();
        }        

        private void Form010_Load(object sender, EventArgs e)
        {

        }

        private void Form010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires before disposal, so the control still exists here.
            orderSell1.DestroyEvents();
        }
        
        private void Form010_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            // Any other tag returns false and leaves the item unhandled.
            if (Program.GetTag(sender) == 10)
            {
                orderSell1.BtnAddOrderRGSellClick(sender, e);
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and maximum sizes are both 675 by 500, so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            orderSell1 = new OrderSell();
            SuspendLayout();
            panelHeader.Size = new Size(669, 20);
            orderSell1.BackColor = Color.FromArgb(23, 23, 25);
            orderSell1.Dock = DockStyle.Fill;
            orderSell1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            orderSell1.Location = new Point(3, 23);
            orderSell1.Name = "orderSell1";
            orderSell1.Size = new Size(669, 474);
            orderSell1.StockBidPrice = 0D;
            orderSell1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(675, 500);
            Controls.Add(orderSell1);
            DoubleBuffered = true;
            MaximizeBox = false;
            MaximumSize = new Size(675, 500);
            MinimizeBox = false;
            MinimumSize = new Size(675, 500);
            Name = "Form010";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Order Entry Sell";
            Activated += new EventHandler(Form010_Activated);
            FormClosed += new FormClosedEventHandler(Form010_FormClosed);
            Load += new EventHandler(Form010_Load);
            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(orderSell1, 0);
            ResumeLayout(false);
        }
    }
}
