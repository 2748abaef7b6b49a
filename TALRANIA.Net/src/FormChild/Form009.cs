/*
 * Hosts an OrderBuy control filling a fixed-width child window. Each activation records this form
 * in Program.LastActiveForm. Menu shortcuts tagged 9 are passed to the control's add-order
 * handler. The control's DestroyEvents is called when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public class Form009 : FormChild, IFormHandleShortcut
    {
        private System.ComponentModel.IContainer components;
        OrderBuy orderBuy1;
        public Form009()
        {
            InitializeComponent();
        }

        private void Form009_Load(object sender, EventArgs e)
        {

        }

        private void Form009_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires before disposal, so the control still exists here.
            orderBuy1.DestroyEvents();
        }
        
        private void Form009_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            // Any other tag returns false and leaves the item unhandled.
            if (Program.GetTag(sender) == 9)
            {
                orderBuy1.BtnAddOrderRGBuyClick(sender, e);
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
        /// Height may range from 425 to 500 while width stays 675.
        /// </summary>
        private void InitializeComponent()
        {
            orderBuy1 = new OrderBuy();
            SuspendLayout();
            panelHeader.Size = new Size(669, 20);
            orderBuy1.BackColor = Color.FromArgb(23, 23, 25);
            orderBuy1.Dock = DockStyle.Fill;
            orderBuy1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            orderBuy1.Location = new Point(3, 23);
            orderBuy1.Name = "orderBuy1";
            orderBuy1.Size = new Size(669, 474);
            orderBuy1.StockOfferPrice = 0D;
            orderBuy1.TabIndex = 0;
            orderBuy1.Tag = "";
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(675, 500);
            Controls.Add(orderBuy1);
            DoubleBuffered = true;
            ForeColor = Color.White;
            MaximizeBox = false;
            MaximumSize = new Size(675, 500);
            MinimizeBox = false;
            MinimumSize = new Size(675, 425);
            Name = "Form009";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Order Entry Buy";
            Activated += new EventHandler(Form009_Activated);
            FormClosed += new FormClosedEventHandler(Form009_FormClosed);
            Load += new EventHandler(Form009_Load);
            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(orderBuy1, 0);
            ResumeLayout(false);
        }
    }
}
